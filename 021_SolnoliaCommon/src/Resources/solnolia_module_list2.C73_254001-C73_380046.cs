namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___254001___SubGroup {
            get {
                return ResourceManager.GetString("C73___254001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Main Group.
        /// </summary>
        internal static string C73___254002______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___254002______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Name.
        /// </summary>
        internal static string C73___254002______1___Name {
            get {
                return ResourceManager.GetString("C73___254002______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Sub group.
        /// </summary>
        internal static string C73___254002______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___254002______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___254002___MainGroup {
            get {
                return ResourceManager.GetString("C73___254002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___254002___Name {
            get {
                return ResourceManager.GetString("C73___254002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___254002___SubGroup {
            get {
                return ResourceManager.GetString("C73___254002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Main Group.
        /// </summary>
        internal static string C73___254003______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___254003______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Name.
        /// </summary>
        internal static string C73___254003______1___Name {
            get {
                return ResourceManager.GetString("C73___254003______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Sub group.
        /// </summary>
        internal static string C73___254003______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___254003______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___254003___MainGroup {
            get {
                return ResourceManager.GetString("C73___254003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___254003___Name {
            get {
                return ResourceManager.GetString("C73___254003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___254003___SubGroup {
            get {
                return ResourceManager.GetString("C73___254003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0) Main Group.
        /// </summary>
        internal static string C73___255000____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___255000____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0) Name.
        /// </summary>
        internal static string C73___255000____0___Name {
            get {
                return ResourceManager.GetString("C73___255000____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  (0) Sub group.
        /// </summary>
        internal static string C73___255000____0___SubGroup {
            get {
                return ResourceManager.GetString("C73___255000____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Main Group.
        /// </summary>
        internal static string C73___255000____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___255000____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Name.
        /// </summary>
        internal static string C73___255000____1___Name {
            get {
                return ResourceManager.GetString("C73___255000____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (1) Sub group.
        /// </summary>
        internal static string C73___255000____1___SubGroup {
            get {
                return ResourceManager.GetString("C73___255000____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (7) Main Group.
        /// </summary>
        internal static string C73___255000____7___MainGroup {
            get {
                return ResourceManager.GetString("C73___255000____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (7) Name.
        /// </summary>
        internal static string C73___255000____7___Name {
            get {
                return ResourceManager.GetString("C73___255000____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (7) Sub group.
        /// </summary>
        internal static string C73___255000____7___SubGroup {
            get {
                return ResourceManager.GetString("C73___255000____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___255000___MainGroup {
            get {
                return ResourceManager.GetString("C73___255000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___255000___Name {
            get {
                return ResourceManager.GetString("C73___255000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255000___SubGroup {
            get {
                return ResourceManager.GetString("C73___255000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (102) Main Group.
        /// </summary>
        internal static string C73___255001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C73___255001_____102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (102) Name.
        /// </summary>
        internal static string C73___255001_____102___Name {
            get {
                return ResourceManager.GetString("C73___255001_____102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (102) Sub group.
        /// </summary>
        internal static string C73___255001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C73___255001_____102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (105) Main Group.
        /// </summary>
        internal static string C73___255001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C73___255001_____105___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (105) Name.
        /// </summary>
        internal static string C73___255001_____105___Name {
            get {
                return ResourceManager.GetString("C73___255001_____105___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (105) Sub group.
        /// </summary>
        internal static string C73___255001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C73___255001_____105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (110) Main Group.
        /// </summary>
        internal static string C73___255001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C73___255001_____110___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (110) Name.
        /// </summary>
        internal static string C73___255001_____110___Name {
            get {
                return ResourceManager.GetString("C73___255001_____110___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (110) Sub group.
        /// </summary>
        internal static string C73___255001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C73___255001_____110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___255001___MainGroup {
            get {
                return ResourceManager.GetString("C73___255001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___255001___Name {
            get {
                return ResourceManager.GetString("C73___255001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255001___SubGroup {
            get {
                return ResourceManager.GetString("C73___255001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your DSM License Key has expired. For more information, contact support.
        ///
        ///Thank you for continuing to be a valued customer. You can expect great things from us!.
        /// </summary>
        internal static string C73___255002___MainGroup {
            get {
                return ResourceManager.GetString("C73___255002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Expired.
        /// </summary>
        internal static string C73___255002___Name {
            get {
                return ResourceManager.GetString("C73___255002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255002___SubGroup {
            get {
                return ResourceManager.GetString("C73___255002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your DSM License Key has expiring. For more information, contact support.
        ///
        ///Thank you for continuing to be a valued customer. You can expect great things from us!
        ///.
        /// </summary>
        internal static string C73___255003___MainGroup {
            get {
                return ResourceManager.GetString("C73___255003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Expiring Soon.
        /// </summary>
        internal static string C73___255003___Name {
            get {
                return ResourceManager.GetString("C73___255003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255003___SubGroup {
            get {
                return ResourceManager.GetString("C73___255003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your DSM License Key is no longer valid. Please insert a new Key to unlock all features. For more information, contact support.
        ///
        ///Thank you for continuing to be a valued customer. You can expect great things from us!
        ///.
        /// </summary>
        internal static string C73___255004___MainGroup {
            get {
                return ResourceManager.GetString("C73___255004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   License Expired.
        /// </summary>
        internal static string C73___255004___Name {
            get {
                return ResourceManager.GetString("C73___255004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255004___SubGroup {
            get {
                return ResourceManager.GetString("C73___255004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___255110___Description {
            get {
                return ResourceManager.GetString("C73___255110___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trial License will expire on September 1, 2023.
        ///
        ///For more information email support..
        /// </summary>
        internal static string C73___255110___MainGroup {
            get {
                return ResourceManager.GetString("C73___255110___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trial License Expiring.
        /// </summary>
        internal static string C73___255110___Name {
            get {
                return ResourceManager.GetString("C73___255110___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255110___SubGroup {
            get {
                return ResourceManager.GetString("C73___255110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your DSM License Key was successfully inserted and validated. Your DSM license key will validate every 24 hours to ensure it is up to date. In case your license is expired or has been revoked will be notified to update your license key. This process ensures that your installation is authentic.
        ///
        ///In case you have any questions please email support.
        ///
        ///Thank you for choosing Solnolia!.
        /// </summary>
        internal static string C73___255111___MainGroup {
            get {
                return ResourceManager.GetString("C73___255111___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solnolia License Key.
        /// </summary>
        internal static string C73___255111___Name {
            get {
                return ResourceManager.GetString("C73___255111___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255111___SubGroup {
            get {
                return ResourceManager.GetString("C73___255111___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Solnolia License Key has been revoked. For more information, contact support.
        ///
        ///Thank you for continuing to be a valued customer. You can expect great things from us!
        ///.
        /// </summary>
        internal static string C73___255122___MainGroup {
            get {
                return ResourceManager.GetString("C73___255122___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solnolia License Key Revoked.  .
        /// </summary>
        internal static string C73___255122___Name {
            get {
                return ResourceManager.GetString("C73___255122___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255122___SubGroup {
            get {
                return ResourceManager.GetString("C73___255122___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Solnolia License is validated every 24 hours. Please ensure your computer is connected to internet to allow the validation of you licence.
        ///
        ///Thank you for continuing to be a valued customer. You can expect great things from us!
        ///.
        /// </summary>
        internal static string C73___255124___MainGroup {
            get {
                return ResourceManager.GetString("C73___255124___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t Validate Solnolia License.
        /// </summary>
        internal static string C73___255124___Name {
            get {
                return ResourceManager.GetString("C73___255124___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___255124___SubGroup {
            get {
                return ResourceManager.GetString("C73___255124___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Solnolia License Key has expired. For more information, contact support.
        ///
        ///Thank you for continuing to be a valued customer. You can expect great things from us!
        ///.
        /// </summary>
        internal static string C73___255126___MainGroup {
            get {
                return ResourceManager.GetString("C73___255126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___255126___Name {
            get {
                return ResourceManager.GetString("C73___255126___Name", resourceCulture);
            }
        }
        
        internal static string C73___255126___SubGroup {
            get {
                return ResourceManager.GetString("C73___255126___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Solnolia License Key has expired. For more information, contact support.
        ///
        ///Thank you for continuing to be a valued customer. You can expect great things from us!
        ///.
        /// </summary>
        internal static string C73___255127___MainGroup {
            get {
                return ResourceManager.GetString("C73___255127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___255127___Name {
            get {
                return ResourceManager.GetString("C73___255127___Name", resourceCulture);
            }
        }
        
        internal static string C73___255127___SubGroup {
            get {
                return ResourceManager.GetString("C73___255127___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Solnolia License Key has been revoked. For more information, contact support.
        ///
        ///Thank you for continuing to be a valued customer. You can expect great things from us!
        ///.
        /// </summary>
        internal static string C73___255128___MainGroup {
            get {
                return ResourceManager.GetString("C73___255128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___255128___Name {
            get {
                return ResourceManager.GetString("C73___255128___Name", resourceCulture);
            }
        }
        
        internal static string C73___255128___SubGroup {
            get {
                return ResourceManager.GetString("C73___255128___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Solnolia License Key expired on September 1, 2023. Solnolia programs have grace period of 30 days for any expired key.
        ///If you do not update your Solnolia License Key in that time Solnolia programs will become fully locked. Solnolia license can be purchased by emailing support.
        ///Thank you for continuing to be a valued customer. You can expect great things from us!
        ///.
        /// </summary>
        internal static string C73___255130___MainGroup {
            get {
                return ResourceManager.GetString("C73___255130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___255130___Name {
            get {
                return ResourceManager.GetString("C73___255130___Name", resourceCulture);
            }
        }
        
        internal static string C73___255130___SubGroup {
            get {
                return ResourceManager.GetString("C73___255130___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___262965___MainGroup {
            get {
                return ResourceManager.GetString("C73___262965___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___262965___Name {
            get {
                return ResourceManager.GetString("C73___262965___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___262966___MainGroup {
            get {
                return ResourceManager.GetString("C73___262966___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___262966___Name {
            get {
                return ResourceManager.GetString("C73___262966___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___262967___MainGroup {
            get {
                return ResourceManager.GetString("C73___262967___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___262967___Name {
            get {
                return ResourceManager.GetString("C73___262967___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___272702___MainGroup {
            get {
                return ResourceManager.GetString("C73___272702___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___272702___Name {
            get {
                return ResourceManager.GetString("C73___272702___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___272704___MainGroup {
            get {
                return ResourceManager.GetString("C73___272704___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___272704___Name {
            get {
                return ResourceManager.GetString("C73___272704___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___272705___MainGroup {
            get {
                return ResourceManager.GetString("C73___272705___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___272705___Name {
            get {
                return ResourceManager.GetString("C73___272705___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___312977___MainGroup {
            get {
                return ResourceManager.GetString("C73___312977___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___312977___Name {
            get {
                return ResourceManager.GetString("C73___312977___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___312977___SubGroup {
            get {
                return ResourceManager.GetString("C73___312977___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___312978___MainGroup {
            get {
                return ResourceManager.GetString("C73___312978___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string C73___312978___Name {
            get {
                return ResourceManager.GetString("C73___312978___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___312978___SubGroup {
            get {
                return ResourceManager.GetString("C73___312978___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320000___MainGroup {
            get {
                return ResourceManager.GetString("C73___320000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is2x.
        /// </summary>
        internal static string C73___320000___Name {
            get {
                return ResourceManager.GetString("C73___320000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320000___SubGroup {
            get {
                return ResourceManager.GetString("C73___320000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320001___MainGroup {
            get {
                return ResourceManager.GetString("C73___320001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Certificate.
        /// </summary>
        internal static string C73___320001___Name {
            get {
                return ResourceManager.GetString("C73___320001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320001___SubGroup {
            get {
                return ResourceManager.GetString("C73___320001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320002___MainGroup {
            get {
                return ResourceManager.GetString("C73___320002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4xCurrent.
        /// </summary>
        internal static string C73___320002___Name {
            get {
                return ResourceManager.GetString("C73___320002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320002___SubGroup {
            get {
                return ResourceManager.GetString("C73___320002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320003___MainGroup {
            get {
                return ResourceManager.GetString("C73___320003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to j2xSRec.
        /// </summary>
        internal static string C73___320003___Name {
            get {
                return ResourceManager.GetString("C73___320003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320003___SubGroup {
            get {
                return ResourceManager.GetString("C73___320003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320004___MainGroup {
            get {
                return ResourceManager.GetString("C73___320004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to j2xMRec.
        /// </summary>
        internal static string C73___320004___Name {
            get {
                return ResourceManager.GetString("C73___320004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320004___SubGroup {
            get {
                return ResourceManager.GetString("C73___320004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320005___MainGroup {
            get {
                return ResourceManager.GetString("C73___320005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to j2xRRec.
        /// </summary>
        internal static string C73___320005___Name {
            get {
                return ResourceManager.GetString("C73___320005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320005___SubGroup {
            get {
                return ResourceManager.GetString("C73___320005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320006___MainGroup {
            get {
                return ResourceManager.GetString("C73___320006___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to j2xADet.
        /// </summary>
        internal static string C73___320006___Name {
            get {
                return ResourceManager.GetString("C73___320006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320006___SubGroup {
            get {
                return ResourceManager.GetString("C73___320006___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320007___MainGroup {
            get {
                return ResourceManager.GetString("C73___320007___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to j2xSDet.
        /// </summary>
        internal static string C73___320007___Name {
            get {
                return ResourceManager.GetString("C73___320007___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320007___SubGroup {
            get {
                return ResourceManager.GetString("C73___320007___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320008___MainGroup {
            get {
                return ResourceManager.GetString("C73___320008___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to j2xRDet.
        /// </summary>
        internal static string C73___320008___Name {
            get {
                return ResourceManager.GetString("C73___320008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320008___SubGroup {
            get {
                return ResourceManager.GetString("C73___320008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320009___MainGroup {
            get {
                return ResourceManager.GetString("C73___320009___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to j2xMDet.
        /// </summary>
        internal static string C73___320009___Name {
            get {
                return ResourceManager.GetString("C73___320009___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320009___SubGroup {
            get {
                return ResourceManager.GetString("C73___320009___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320100___MainGroup {
            get {
                return ResourceManager.GetString("C73___320100___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ClearCFPort.
        /// </summary>
        internal static string C73___320100___Name {
            get {
                return ResourceManager.GetString("C73___320100___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320100___SubGroup {
            get {
                return ResourceManager.GetString("C73___320100___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___320101___MainGroup {
            get {
                return ResourceManager.GetString("C73___320101___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddCFPort.
        /// </summary>
        internal static string C73___320101___Name {
            get {
                return ResourceManager.GetString("C73___320101___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___320101___SubGroup {
            get {
                return ResourceManager.GetString("C73___320101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___350000___Description {
            get {
                return ResourceManager.GetString("C73___350000___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The DSM License File expired on +:..
        /// </summary>
        internal static string C73___350000___MainGroup {
            get {
                return ResourceManager.GetString("C73___350000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Expiring.
        /// </summary>
        internal static string C73___350000___Name {
            get {
                return ResourceManager.GetString("C73___350000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350000___SubGroup {
            get {
                return ResourceManager.GetString("C73___350000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350001___MainGroup {
            get {
                return ResourceManager.GetString("C73___350001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid data in a recipe.
        /// </summary>
        internal static string C73___350001___Name {
            get {
                return ResourceManager.GetString("C73___350001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350001___SubGroup {
            get {
                return ResourceManager.GetString("C73___350001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350002___MainGroup {
            get {
                return ResourceManager.GetString("C73___350002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid data in the DSM license file (DSM.lic). Please contact Technical Support.
        /// </summary>
        internal static string C73___350002___Name {
            get {
                return ResourceManager.GetString("C73___350002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350002___SubGroup {
            get {
                return ResourceManager.GetString("C73___350002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350003___MainGroup {
            get {
                return ResourceManager.GetString("C73___350003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not enough free memory installed to allow the operation to be performed.
        /// </summary>
        internal static string C73___350003___Name {
            get {
                return ResourceManager.GetString("C73___350003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350003___SubGroup {
            get {
                return ResourceManager.GetString("C73___350003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350004___MainGroup {
            get {
                return ResourceManager.GetString("C73___350004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License file (DSM.lic) not found.
        /// </summary>
        internal static string C73___350004___Name {
            get {
                return ResourceManager.GetString("C73___350004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350004___SubGroup {
            get {
                return ResourceManager.GetString("C73___350004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350005___MainGroup {
            get {
                return ResourceManager.GetString("C73___350005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subsystem Shutdown.
        /// </summary>
        internal static string C73___350005___Name {
            get {
                return ResourceManager.GetString("C73___350005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350005___SubGroup {
            get {
                return ResourceManager.GetString("C73___350005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350006___MainGroup {
            get {
                return ResourceManager.GetString("C73___350006___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time expired.
        /// </summary>
        internal static string C73___350006___Name {
            get {
                return ResourceManager.GetString("C73___350006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350006___SubGroup {
            get {
                return ResourceManager.GetString("C73___350006___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350007___MainGroup {
            get {
                return ResourceManager.GetString("C73___350007___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DSM tried to import a license key (DSM.lic) that would downgrade a license feature.
        /// </summary>
        internal static string C73___350007___Name {
            get {
                return ResourceManager.GetString("C73___350007___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350007___SubGroup {
            get {
                return ResourceManager.GetString("C73___350007___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350008___MainGroup {
            get {
                return ResourceManager.GetString("C73___350008___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your license will expire Please authorize your software now or a warning will appear when the software is closed! For assistance, please contact Technical Support..
        /// </summary>
        internal static string C73___350008___Name {
            get {
                return ResourceManager.GetString("C73___350008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350008___SubGroup {
            get {
                return ResourceManager.GetString("C73___350008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___350009___MainGroup {
            get {
                return ResourceManager.GetString("C73___350009___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End user has not entered a key or is unable to communicate with our authorization key server on the internet.  Please update by emailing support.
        /// </summary>
        internal static string C73___350009___Name {
            get {
                return ResourceManager.GetString("C73___350009___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___350009___SubGroup {
            get {
                return ResourceManager.GetString("C73___350009___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The DSM License File was not found. Please insert a new DSM License File to unlock all features. For more information contact support..
        /// </summary>
        internal static string C73___380001___Description {
            get {
                return ResourceManager.GetString("C73___380001___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The DSM License File was not found. Please insert a new DSM License File to unlock all features. For more information contact support..
        /// </summary>
        internal static string C73___380001___MainGroup {
            get {
                return ResourceManager.GetString("C73___380001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DSM License File Not Found.
        /// </summary>
        internal static string C73___380001___Name {
            get {
                return ResourceManager.GetString("C73___380001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380001___SubGroup {
            get {
                return ResourceManager.GetString("C73___380001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380004___MainGroup {
            get {
                return ResourceManager.GetString("C73___380004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (4) Name.
        /// </summary>
        internal static string C73___380004___Name {
            get {
                return ResourceManager.GetString("C73___380004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (4) Sub group.
        /// </summary>
        internal static string C73___380004___SubGroup {
            get {
                return ResourceManager.GetString("C73___380004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380005___MainGroup {
            get {
                return ResourceManager.GetString("C73___380005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (5) Name.
        /// </summary>
        internal static string C73___380005___Name {
            get {
                return ResourceManager.GetString("C73___380005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (5) Sub group.
        /// </summary>
        internal static string C73___380005___SubGroup {
            get {
                return ResourceManager.GetString("C73___380005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380006___MainGroup {
            get {
                return ResourceManager.GetString("C73___380006___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (6) Name.
        /// </summary>
        internal static string C73___380006___Name {
            get {
                return ResourceManager.GetString("C73___380006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (6) Sub group.
        /// </summary>
        internal static string C73___380006___SubGroup {
            get {
                return ResourceManager.GetString("C73___380006___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Alarm: &lt;message&gt;.
        /// </summary>
        internal static string C73___380029___MainGroup {
            get {
                return ResourceManager.GetString("C73___380029___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DefAlarm: &lt;text&gt;.
        /// </summary>
        internal static string C73___380029___Name {
            get {
                return ResourceManager.GetString("C73___380029___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380029___SubGroup {
            get {
                return ResourceManager.GetString("C73___380029___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Certificate.
        /// </summary>
        internal static string C73___380030___MainGroup {
            get {
                return ResourceManager.GetString("C73___380030___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeleteCertificate.
        /// </summary>
        internal static string C73___380030___Name {
            get {
                return ResourceManager.GetString("C73___380030___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380030___SubGroup {
            get {
                return ResourceManager.GetString("C73___380030___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380031___MainGroup {
            get {
                return ResourceManager.GetString("C73___380031___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisableFileSave.
        /// </summary>
        internal static string C73___380031___Name {
            get {
                return ResourceManager.GetString("C73___380031___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380031___SubGroup {
            get {
                return ResourceManager.GetString("C73___380031___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380032___MainGroup {
            get {
                return ResourceManager.GetString("C73___380032___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1xSendOut.
        /// </summary>
        internal static string C73___380032___Name {
            get {
                return ResourceManager.GetString("C73___380032___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380032___SubGroup {
            get {
                return ResourceManager.GetString("C73___380032___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380033___MainGroup {
            get {
                return ResourceManager.GetString("C73___380033___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4xSpecSend.
        /// </summary>
        internal static string C73___380033___Name {
            get {
                return ResourceManager.GetString("C73___380033___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380033___SubGroup {
            get {
                return ResourceManager.GetString("C73___380033___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380034___MainGroup {
            get {
                return ResourceManager.GetString("C73___380034___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4xCurSend.
        /// </summary>
        internal static string C73___380034___Name {
            get {
                return ResourceManager.GetString("C73___380034___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380034___SubGroup {
            get {
                return ResourceManager.GetString("C73___380034___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380035___MainGroup {
            get {
                return ResourceManager.GetString("C73___380035___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PG4xSpecSend.
        /// </summary>
        internal static string C73___380035___Name {
            get {
                return ResourceManager.GetString("C73___380035___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380035___SubGroup {
            get {
                return ResourceManager.GetString("C73___380035___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380036___MainGroup {
            get {
                return ResourceManager.GetString("C73___380036___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGIs1xSendOut.
        /// </summary>
        internal static string C73___380036___Name {
            get {
                return ResourceManager.GetString("C73___380036___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380036___SubGroup {
            get {
                return ResourceManager.GetString("C73___380036___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380037___MainGroup {
            get {
                return ResourceManager.GetString("C73___380037___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGIs2xSendOut.
        /// </summary>
        internal static string C73___380037___Name {
            get {
                return ResourceManager.GetString("C73___380037___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380037___SubGroup {
            get {
                return ResourceManager.GetString("C73___380037___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380038___MainGroup {
            get {
                return ResourceManager.GetString("C73___380038___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGIs4xSendOut.
        /// </summary>
        internal static string C73___380038___Name {
            get {
                return ResourceManager.GetString("C73___380038___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380038___SubGroup {
            get {
                return ResourceManager.GetString("C73___380038___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380039___MainGroup {
            get {
                return ResourceManager.GetString("C73___380039___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGOs1xSendOut.
        /// </summary>
        internal static string C73___380039___Name {
            get {
                return ResourceManager.GetString("C73___380039___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380039___SubGroup {
            get {
                return ResourceManager.GetString("C73___380039___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380040___MainGroup {
            get {
                return ResourceManager.GetString("C73___380040___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGOs2xSendOut.
        /// </summary>
        internal static string C73___380040___Name {
            get {
                return ResourceManager.GetString("C73___380040___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380040___SubGroup {
            get {
                return ResourceManager.GetString("C73___380040___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380041___MainGroup {
            get {
                return ResourceManager.GetString("C73___380041___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGOs3xSendOut.
        /// </summary>
        internal static string C73___380041___Name {
            get {
                return ResourceManager.GetString("C73___380041___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380041___SubGroup {
            get {
                return ResourceManager.GetString("C73___380041___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380042___MainGroup {
            get {
                return ResourceManager.GetString("C73___380042___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGOs4xSendOut.
        /// </summary>
        internal static string C73___380042___Name {
            get {
                return ResourceManager.GetString("C73___380042___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380042___SubGroup {
            get {
                return ResourceManager.GetString("C73___380042___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380043___MainGroup {
            get {
                return ResourceManager.GetString("C73___380043___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGSs1xSendOut.
        /// </summary>
        internal static string C73___380043___Name {
            get {
                return ResourceManager.GetString("C73___380043___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380043___SubGroup {
            get {
                return ResourceManager.GetString("C73___380043___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380044___MainGroup {
            get {
                return ResourceManager.GetString("C73___380044___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGSs2xSendOut.
        /// </summary>
        internal static string C73___380044___Name {
            get {
                return ResourceManager.GetString("C73___380044___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380044___SubGroup {
            get {
                return ResourceManager.GetString("C73___380044___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380045___MainGroup {
            get {
                return ResourceManager.GetString("C73___380045___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PGSs4xSendOut.
        /// </summary>
        internal static string C73___380045___Name {
            get {
                return ResourceManager.GetString("C73___380045___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub group.
        /// </summary>
        internal static string C73___380045___SubGroup {
            get {
                return ResourceManager.GetString("C73___380045___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Group.
        /// </summary>
        internal static string C73___380046___MainGroup {
            get {
                return ResourceManager.GetString("C73___380046___MainGroup", resourceCulture);
            }
        }
    }
}
