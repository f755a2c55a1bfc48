namespace Solnolia.Common.Resources {
    using System;
    
    
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101102___MainGroup {
            get {
                return ResourceManager.GetString("C68___101102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PowerOn off - on reset.
        /// </summary>
        internal static string C68___101102___Name {
            get {
                return ResourceManager.GetString("C68___101102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Status.
        /// </summary>
        internal static string C68___101102___SubGroup {
            get {
                return ResourceManager.GetString("C68___101102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101103___MainGroup {
            get {
                return ResourceManager.GetString("C68___101103___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PowerOn off - on reset.
        /// </summary>
        internal static string C68___101103___Name {
            get {
                return ResourceManager.GetString("C68___101103___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Status.
        /// </summary>
        internal static string C68___101103___SubGroup {
            get {
                return ResourceManager.GetString("C68___101103___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101132___MainGroup {
            get {
                return ResourceManager.GetString("C68___101132___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function Status.
        /// </summary>
        internal static string C68___101132___Name {
            get {
                return ResourceManager.GetString("C68___101132___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Status..
        /// </summary>
        internal static string C68___101132___SubGroup {
            get {
                return ResourceManager.GetString("C68___101132___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101133___MainGroup {
            get {
                return ResourceManager.GetString("C68___101133___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function Status.
        /// </summary>
        internal static string C68___101133___Name {
            get {
                return ResourceManager.GetString("C68___101133___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Status.
        /// </summary>
        internal static string C68___101133___SubGroup {
            get {
                return ResourceManager.GetString("C68___101133___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101164___MainGroup {
            get {
                return ResourceManager.GetString("C68___101164___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mechanical Brake Contactor output as set by terminal 26.
        /// </summary>
        internal static string C68___101164___Name {
            get {
                return ResourceManager.GetString("C68___101164___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function Status.
        /// </summary>
        internal static string C68___101164___SubGroup {
            get {
                return ResourceManager.GetString("C68___101164___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101165___MainGroup {
            get {
                return ResourceManager.GetString("C68___101165___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mechanical Brake Contactor output as set by terminal 26.
        /// </summary>
        internal static string C68___101165___Name {
            get {
                return ResourceManager.GetString("C68___101165___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function Status.
        /// </summary>
        internal static string C68___101165___SubGroup {
            get {
                return ResourceManager.GetString("C68___101165___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101200___MainGroup {
            get {
                return ResourceManager.GetString("C68___101200___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Power Status.
        /// </summary>
        internal static string C68___101200___Name {
            get {
                return ResourceManager.GetString("C68___101200___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Status.
        /// </summary>
        internal static string C68___101200___SubGroup {
            get {
                return ResourceManager.GetString("C68___101200___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101201___MainGroup {
            get {
                return ResourceManager.GetString("C68___101201___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0: No break function executed.
        /// </summary>
        internal static string C68___101201___Name {
            get {
                return ResourceManager.GetString("C68___101201___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101201___SubGroup {
            get {
                return ResourceManager.GetString("C68___101201___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101202___MainGroup {
            get {
                return ResourceManager.GetString("C68___101202___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0: No break function executed.
        /// </summary>
        internal static string C68___101202___Name {
            get {
                return ResourceManager.GetString("C68___101202___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101202___SubGroup {
            get {
                return ResourceManager.GetString("C68___101202___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101203___MainGroup {
            get {
                return ResourceManager.GetString("C68___101203___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SS1 (includes SS1-t and SS1-r) AND STO occurred.
        /// </summary>
        internal static string C68___101203___Name {
            get {
                return ResourceManager.GetString("C68___101203___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101203___SubGroup {
            get {
                return ResourceManager.GetString("C68___101203___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101232___MainGroup {
            get {
                return ResourceManager.GetString("C68___101232___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLS: Actual ramp is inactive.
        /// </summary>
        internal static string C68___101232___Name {
            get {
                return ResourceManager.GetString("C68___101232___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101232___SubGroup {
            get {
                return ResourceManager.GetString("C68___101232___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101233___MainGroup {
            get {
                return ResourceManager.GetString("C68___101233___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLS: Actual ramp is inactive.
        /// </summary>
        internal static string C68___101233___Name {
            get {
                return ResourceManager.GetString("C68___101233___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101233___SubGroup {
            get {
                return ResourceManager.GetString("C68___101233___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101264___MainGroup {
            get {
                return ResourceManager.GetString("C68___101264___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLI is active.
        /// </summary>
        internal static string C68___101264___Name {
            get {
                return ResourceManager.GetString("C68___101264___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101264___SubGroup {
            get {
                return ResourceManager.GetString("C68___101264___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101265___MainGroup {
            get {
                return ResourceManager.GetString("C68___101265___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLI is active.
        /// </summary>
        internal static string C68___101265___Name {
            get {
                return ResourceManager.GetString("C68___101265___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101265___SubGroup {
            get {
                return ResourceManager.GetString("C68___101265___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101280___MainGroup {
            get {
                return ResourceManager.GetString("C68___101280___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current traveling mode.
        /// </summary>
        internal static string C68___101280___Name {
            get {
                return ResourceManager.GetString("C68___101280___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function manual travel.
        /// </summary>
        internal static string C68___101280___SubGroup {
            get {
                return ResourceManager.GetString("C68___101280___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS function out of range error (e.g. input value of motor speed does not match limit range of selected scaling type e.g. rpm).
        /// </summary>
        internal static string C68___101299_____2002149714___Description {
            get {
                return ResourceManager.GetString("C68___101299_____2002149714___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101299_____2002149714___MainGroup {
            get {
                return ResourceManager.GetString("C68___101299_____2002149714___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS: Out of limit.
        /// </summary>
        internal static string C68___101299_____2002149714___Name {
            get {
                return ResourceManager.GetString("C68___101299_____2002149714___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101299_____2002149714___SubGroup {
            get {
                return ResourceManager.GetString("C68___101299_____2002149714___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS function out of range error (e.g. input value of motor speed does not match limit range of selected scaling type e.g. rpm).
        /// </summary>
        internal static string C68___101299___Description {
            get {
                return ResourceManager.GetString("C68___101299___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___101299___MainGroup {
            get {
                return ResourceManager.GetString("C68___101299___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS: Out of limit.
        /// </summary>
        internal static string C68___101299___Name {
            get {
                return ResourceManager.GetString("C68___101299___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___101299___SubGroup {
            get {
                return ResourceManager.GetString("C68___101299___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic Device Replacement equivalence error.
        /// </summary>
        internal static string C68___102910___Description {
            get {
                return ResourceManager.GetString("C68___102910___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102910___MainGroup {
            get {
                return ResourceManager.GetString("C68___102910___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADR error.
        /// </summary>
        internal static string C68___102910___Name {
            get {
                return ResourceManager.GetString("C68___102910___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102910___SubGroup {
            get {
                return ResourceManager.GetString("C68___102910___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102911___MainGroup {
            get {
                return ResourceManager.GetString("C68___102911___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Training phase in progress.
        /// </summary>
        internal static string C68___102911___Name {
            get {
                return ResourceManager.GetString("C68___102911___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102911___SubGroup {
            get {
                return ResourceManager.GetString("C68___102911___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102912___MainGroup {
            get {
                return ResourceManager.GetString("C68___102912___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for check of old device absence.
        /// </summary>
        internal static string C68___102912___Name {
            get {
                return ResourceManager.GetString("C68___102912___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102912___SubGroup {
            get {
                return ResourceManager.GetString("C68___102912___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102913___MainGroup {
            get {
                return ResourceManager.GetString("C68___102913___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety functions disabled externally.
        /// </summary>
        internal static string C68___102913___Name {
            get {
                return ResourceManager.GetString("C68___102913___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102913___SubGroup {
            get {
                return ResourceManager.GetString("C68___102913___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings interference occurred between manual and automatic ADR.
        /// </summary>
        internal static string C68___102914___Description {
            get {
                return ResourceManager.GetString("C68___102914___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102914___MainGroup {
            get {
                return ResourceManager.GetString("C68___102914___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings interference occurred.
        /// </summary>
        internal static string C68___102914___Name {
            get {
                return ResourceManager.GetString("C68___102914___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102914___SubGroup {
            get {
                return ResourceManager.GetString("C68___102914___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102915___MainGroup {
            get {
                return ResourceManager.GetString("C68___102915___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for manual reset.
        /// </summary>
        internal static string C68___102915___Name {
            get {
                return ResourceManager.GetString("C68___102915___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102915___SubGroup {
            get {
                return ResourceManager.GetString("C68___102915___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102916___MainGroup {
            get {
                return ResourceManager.GetString("C68___102916___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for check parameters.
        /// </summary>
        internal static string C68___102916___Name {
            get {
                return ResourceManager.GetString("C68___102916___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102916___SubGroup {
            get {
                return ResourceManager.GetString("C68___102916___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102917___MainGroup {
            get {
                return ResourceManager.GetString("C68___102917___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADR running.
        /// </summary>
        internal static string C68___102917___Name {
            get {
                return ResourceManager.GetString("C68___102917___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102917___SubGroup {
            get {
                return ResourceManager.GetString("C68___102917___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong ADR-commands, while 'bypass' is active.
        /// </summary>
        internal static string C68___102920___Description {
            get {
                return ResourceManager.GetString("C68___102920___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102920___MainGroup {
            get {
                return ResourceManager.GetString("C68___102920___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADR-command error.
        /// </summary>
        internal static string C68___102920___Name {
            get {
                return ResourceManager.GetString("C68___102920___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102920___SubGroup {
            get {
                return ResourceManager.GetString("C68___102920___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102921___MainGroup {
            get {
                return ResourceManager.GetString("C68___102921___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADR command equivalence error.
        /// </summary>
        internal static string C68___102921___Name {
            get {
                return ResourceManager.GetString("C68___102921___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102921___SubGroup {
            get {
                return ResourceManager.GetString("C68___102921___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102922___MainGroup {
            get {
                return ResourceManager.GetString("C68___102922___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for equivalence signals ( SS1 Timeout ).
        /// </summary>
        internal static string C68___102922___Name {
            get {
                return ResourceManager.GetString("C68___102922___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102922___SubGroup {
            get {
                return ResourceManager.GetString("C68___102922___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102923___MainGroup {
            get {
                return ResourceManager.GetString("C68___102923___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Training command given, when not expected.
        /// </summary>
        internal static string C68___102923___Name {
            get {
                return ResourceManager.GetString("C68___102923___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102923___SubGroup {
            get {
                return ResourceManager.GetString("C68___102923___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculated checksum does not match with saved checksum value..
        /// </summary>
        internal static string C68___102924___Description {
            get {
                return ResourceManager.GetString("C68___102924___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102924___MainGroup {
            get {
                return ResourceManager.GetString("C68___102924___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default: CRC error occurred.
        /// </summary>
        internal static string C68___102924___Name {
            get {
                return ResourceManager.GetString("C68___102924___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102924___SubGroup {
            get {
                return ResourceManager.GetString("C68___102924___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102925___MainGroup {
            get {
                return ResourceManager.GetString("C68___102925___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for detection of old device absence.
        /// </summary>
        internal static string C68___102925___Name {
            get {
                return ResourceManager.GetString("C68___102925___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102925___SubGroup {
            get {
                return ResourceManager.GetString("C68___102925___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102926___MainGroup {
            get {
                return ResourceManager.GetString("C68___102926___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for detection of new device absence.
        /// </summary>
        internal static string C68___102926___Name {
            get {
                return ResourceManager.GetString("C68___102926___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102926___SubGroup {
            get {
                return ResourceManager.GetString("C68___102926___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102927___MainGroup {
            get {
                return ResourceManager.GetString("C68___102927___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protective function: IDC (Injection braking) running.
        /// </summary>
        internal static string C68___102927___Name {
            get {
                return ResourceManager.GetString("C68___102927___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102927___SubGroup {
            get {
                return ResourceManager.GetString("C68___102927___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error inside the output/input synchronization circuit.
        /// </summary>
        internal static string C68___102928___Description {
            get {
                return ResourceManager.GetString("C68___102928___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102928___MainGroup {
            get {
                return ResourceManager.GetString("C68___102928___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault in Synchronization Circuit.
        /// </summary>
        internal static string C68___102928___Name {
            get {
                return ResourceManager.GetString("C68___102928___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102928___SubGroup {
            get {
                return ResourceManager.GetString("C68___102928___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102931___MainGroup {
            get {
                return ResourceManager.GetString("C68___102931___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing restart interlock - device(s)..
        /// </summary>
        internal static string C68___102931___Name {
            get {
                return ResourceManager.GetString("C68___102931___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102931___SubGroup {
            get {
                return ResourceManager.GetString("C68___102931___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102932___MainGroup {
            get {
                return ResourceManager.GetString("C68___102932___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing restart interlock - external/other controller.
        /// </summary>
        internal static string C68___102932___Name {
            get {
                return ResourceManager.GetString("C68___102932___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102932___SubGroup {
            get {
                return ResourceManager.GetString("C68___102932___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102933___MainGroup {
            get {
                return ResourceManager.GetString("C68___102933___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart interlock waiting for user action.
        /// </summary>
        internal static string C68___102933___Name {
            get {
                return ResourceManager.GetString("C68___102933___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102933___SubGroup {
            get {
                return ResourceManager.GetString("C68___102933___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102935___MainGroup {
            get {
                return ResourceManager.GetString("C68___102935___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLS is inactive, waiting external reset.
        /// </summary>
        internal static string C68___102935___Name {
            get {
                return ResourceManager.GetString("C68___102935___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102935___SubGroup {
            get {
                return ResourceManager.GetString("C68___102935___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102936___MainGroup {
            get {
                return ResourceManager.GetString("C68___102936___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SS2 is inactive, waiting external reset.
        /// </summary>
        internal static string C68___102936___Name {
            get {
                return ResourceManager.GetString("C68___102936___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102936___SubGroup {
            get {
                return ResourceManager.GetString("C68___102936___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102937___MainGroup {
            get {
                return ResourceManager.GetString("C68___102937___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STO is disabled waiting external reset.
        /// </summary>
        internal static string C68___102937___Name {
            get {
                return ResourceManager.GetString("C68___102937___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102937___SubGroup {
            get {
                return ResourceManager.GetString("C68___102937___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test request is not executed - Request received from safety card state machine is currently busy.
        /// </summary>
        internal static string C68___102940_____1___Name {
            get {
                return ResourceManager.GetString("C68___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C68___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single Shaft: Test request is not executed - Safe input status is unknown during the test request.
        /// </summary>
        internal static string C68___102940_____2___Name {
            get {
                return ResourceManager.GetString("C68___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C68___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C68___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___102940_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Assisted test does not support.
        /// </summary>
        internal static string C68___102940_____3___Name {
            get {
                return ResourceManager.GetString("C68___102940_____3___Name", resourceCulture);
            }
        }
        
        internal static string C68___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C68___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102940___MainGroup {
            get {
                return ResourceManager.GetString("C68___102940___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Error.
        /// </summary>
        internal static string C68___102940___Name {
            get {
                return ResourceManager.GetString("C68___102940___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102940___SubGroup {
            get {
                return ResourceManager.GetString("C68___102940___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102942___MainGroup {
            get {
                return ResourceManager.GetString("C68___102942___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal transition of SS2 to SOS.
        /// </summary>
        internal static string C68___102942___Name {
            get {
                return ResourceManager.GetString("C68___102942___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102942___SubGroup {
            get {
                return ResourceManager.GetString("C68___102942___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102943___MainGroup {
            get {
                return ResourceManager.GetString("C68___102943___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STO active: No ramp - Shutdown.
        /// </summary>
        internal static string C68___102943___Name {
            get {
                return ResourceManager.GetString("C68___102943___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102943___SubGroup {
            get {
                return ResourceManager.GetString("C68___102943___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102944___MainGroup {
            get {
                return ResourceManager.GetString("C68___102944___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SBC has been disabled.
        /// </summary>
        internal static string C68___102944___Name {
            get {
                return ResourceManager.GetString("C68___102944___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102944___SubGroup {
            get {
                return ResourceManager.GetString("C68___102944___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102945___MainGroup {
            get {
                return ResourceManager.GetString("C68___102945___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default: Spi communication error (e.g. no communication to safety board, mismatch between the redundant SPI controller or communication timeouts).
        /// </summary>
        internal static string C68___102945___Name {
            get {
                return ResourceManager.GetString("C68___102945___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102945___SubGroup {
            get {
                return ResourceManager.GetString("C68___102945___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detection of difference between one of the following application safety function input channels: a) Input channel safe value b) Apply safe limit to torque command c) Apply safe limit to velocity command · Check the application wiring and signal status between both channels..
        /// </summary>
        internal static string C68___102946___Description {
            get {
                return ResourceManager.GetString("C68___102946___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102946___MainGroup {
            get {
                return ResourceManager.GetString("C68___102946___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Signal Fault.
        /// </summary>
        internal static string C68___102946___Name {
            get {
                return ResourceManager.GetString("C68___102946___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102946___SubGroup {
            get {
                return ResourceManager.GetString("C68___102946___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detection of difference between one of the following application safety function input channels: a) Input channel safe value b) Apply safe limit to torque command c) Apply safe limit to velocity command · Check the application wiring and signal status between both channels..
        /// </summary>
        internal static string C68___102947___Description {
            get {
                return ResourceManager.GetString("C68___102947___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102947___MainGroup {
            get {
                return ResourceManager.GetString("C68___102947___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Signal Fault.
        /// </summary>
        internal static string C68___102947___Name {
            get {
                return ResourceManager.GetString("C68___102947___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102947___SubGroup {
            get {
                return ResourceManager.GetString("C68___102947___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detection of difference between one of the following application safety function input channels: a) Input channel safe value b) Apply safe limit to torque command c) Apply safe limit to velocity command · Check the application wiring and signal status between both channels..
        /// </summary>
        internal static string C68___102948___Description {
            get {
                return ResourceManager.GetString("C68___102948___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___102948___MainGroup {
            get {
                return ResourceManager.GetString("C68___102948___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Signal Fault.
        /// </summary>
        internal static string C68___102948___Name {
            get {
                return ResourceManager.GetString("C68___102948___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Function response.
        /// </summary>
        internal static string C68___102948___SubGroup {
            get {
                return ResourceManager.GetString("C68___102948___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103000____10___MainGroup {
            get {
                return ResourceManager.GetString("C68___103000____10___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brake Control Timeout.
        /// </summary>
        internal static string C68___103000____10___Name {
            get {
                return ResourceManager.GetString("C68___103000____10___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103000____11___MainGroup {
            get {
                return ResourceManager.GetString("C68___103000____11___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Limit - Real actual speed value too high.
        /// </summary>
        internal static string C68___103000____11___Name {
            get {
                return ResourceManager.GetString("C68___103000____11___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103000____12___MainGroup {
            get {
                return ResourceManager.GetString("C68___103000____12___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Limit - Estimated actual speed value is too high.
        /// </summary>
        internal static string C68___103000____12___Name {
            get {
                return ResourceManager.GetString("C68___103000____12___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103000____13___MainGroup {
            get {
                return ResourceManager.GetString("C68___103000____13___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Limit - Measured position value does not correspond to estimated position.
        /// </summary>
        internal static string C68___103000____13___Name {
            get {
                return ResourceManager.GetString("C68___103000____13___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103000____14___MainGroup {
            get {
                return ResourceManager.GetString("C68___103000____14___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Limit - Position calculation disabled during SLS/SSM.
        /// </summary>
        internal static string C68___103000____14___Name {
            get {
                return ResourceManager.GetString("C68___103000____14___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103000___MainGroup {
            get {
                return ResourceManager.GetString("C68___103000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Limit - NX estimator is not initialized.
        /// </summary>
        internal static string C68___103000___Name {
            get {
                return ResourceManager.GetString("C68___103000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___103001_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCC Monitoring - Axis is moving when shutdown requested.
        /// </summary>
        internal static string C68___103001_____1___Name {
            get {
                return ResourceManager.GetString("C68___103001_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___103001_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCC Monitoring - Ramp failure detection and mode prevails.
        /// </summary>
        internal static string C68___103001_____2___Name {
            get {
                return ResourceManager.GetString("C68___103001_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103001_____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___103001_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCC Monitoring - More SS stop has been requested, while earlier SLS/SSM active.
        /// </summary>
        internal static string C68___103001_____3___Name {
            get {
                return ResourceManager.GetString("C68___103001_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C68___103001_____4___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCC Monitoring - Enabling of power module control does not succeed.
        /// </summary>
        internal static string C68___103001_____4___Name {
            get {
                return ResourceManager.GetString("C68___103001_____4___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103001___MainGroup {
            get {
                return ResourceManager.GetString("C68___103001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCC Monitoring - Shut down request while earlier shut down process not yet is due to finish.
        /// </summary>
        internal static string C68___103001___Name {
            get {
                return ResourceManager.GetString("C68___103001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation of safety functions while safe drive mode is not on.
        /// </summary>
        internal static string C68___103002___Description {
            get {
                return ResourceManager.GetString("C68___103002___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103002___MainGroup {
            get {
                return ResourceManager.GetString("C68___103002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode Confirm Error.
        /// </summary>
        internal static string C68___103002___Name {
            get {
                return ResourceManager.GetString("C68___103002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default: Ctrl board communication error.
        /// </summary>
        internal static string C68___103003___Description {
            get {
                return ResourceManager.GetString("C68___103003___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103003___MainGroup {
            get {
                return ResourceManager.GetString("C68___103003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication failure in SPI peer to peer.
        /// </summary>
        internal static string C68___103003___Name {
            get {
                return ResourceManager.GetString("C68___103003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS function expired timeout error (e.g. input value of motor speed do not change).
        /// </summary>
        internal static string C68___103004___Description {
            get {
                return ResourceManager.GetString("C68___103004___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103004___MainGroup {
            get {
                return ResourceManager.GetString("C68___103004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS: Input expired.
        /// </summary>
        internal static string C68___103004___Name {
            get {
                return ResourceManager.GetString("C68___103004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___103005_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Reason.
        /// </summary>
        internal static string C68___103005_____0___Name {
            get {
                return ResourceManager.GetString("C68___103005_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___103005_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mechanical Brake Control.
        /// </summary>
        internal static string C68___103005_____1___Name {
            get {
                return ResourceManager.GetString("C68___103005_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___103005_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Limit Speed or StopActivated.
        /// </summary>
        internal static string C68___103005_____2___Name {
            get {
                return ResourceManager.GetString("C68___103005_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___103005_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Safety Power Base Interrupt.
        /// </summary>
        internal static string C68___103005_____3___Name {
            get {
                return ResourceManager.GetString("C68___103005_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103005_____4___MainGroup {
            get {
                return ResourceManager.GetString("C68___103005_____4___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event has been logged.
        /// </summary>
        internal static string C68___103005_____4___Name {
            get {
                return ResourceManager.GetString("C68___103005_____4___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103005_____5___MainGroup {
            get {
                return ResourceManager.GetString("C68___103005_____5___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Activated while over speed limit.
        /// </summary>
        internal static string C68___103005_____5___Name {
            get {
                return ResourceManager.GetString("C68___103005_____5___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103005___MainGroup {
            get {
                return ResourceManager.GetString("C68___103005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected timeout related to Safety Protocol.
        /// </summary>
        internal static string C68___103005___Name {
            get {
                return ResourceManager.GetString("C68___103005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103006_____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___103006_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Reason.
        /// </summary>
        internal static string C68___103006_____0___Name {
            get {
                return ResourceManager.GetString("C68___103006_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103006_____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___103006_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mechanical Brake Control.
        /// </summary>
        internal static string C68___103006_____1___Name {
            get {
                return ResourceManager.GetString("C68___103006_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103006_____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___103006_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Restart Interlock.
        /// </summary>
        internal static string C68___103006_____3___Name {
            get {
                return ResourceManager.GetString("C68___103006_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103006___MainGroup {
            get {
                return ResourceManager.GetString("C68___103006___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SOS Torque Ramping Timedout.
        /// </summary>
        internal static string C68___103006___Name {
            get {
                return ResourceManager.GetString("C68___103006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103010___MainGroup {
            get {
                return ResourceManager.GetString("C68___103010___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FLASH memory is full, no room for user log event.
        /// </summary>
        internal static string C68___103010___Name {
            get {
                return ResourceManager.GetString("C68___103010___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string C68___103011___MainGroup {
            get {
                return ResourceManager.GetString("C68___103011___MainGroup", resourceCulture);
            }
        }
    }
}
