using System;

namespace Solnolia.Controls.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solnolia.Controls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }


        public static string ActivateLicense {
            get {
                return ResourceManager.GetString("ActivateLicense", resourceCulture);
            }
        }

        public static string ActivationDate {
            get {
                return ResourceManager.GetString("ActivationDate", resourceCulture);
            }
        }

        public static System.Drawing.Icon amber_off {
            get {
                object obj = ResourceManager.GetObject("amber_off", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon amber_on {
            get {
                object obj = ResourceManager.GetObject("amber_on", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string AnalyzeProject {
            get {
                return ResourceManager.GetString("AnalyzeProject", resourceCulture);
            }
        }

        public static string AnalyzeResultsConvertableFiles {
            get {
                return ResourceManager.GetString("AnalyzeResultsConvertableFiles", resourceCulture);
            }
        }

        public static string AutoAddNewLine {
            get {
                return ResourceManager.GetString("AutoAddNewLine", resourceCulture);
            }
        }

        public static string AutoAddNothing {
            get {
                return ResourceManager.GetString("AutoAddNothing", resourceCulture);
            }
        }

        public static string AutoAddSpace {
            get {
                return ResourceManager.GetString("AutoAddSpace", resourceCulture);
            }
        }

        public static string AvalonEditFindReferencesHeader {
            get {
                return ResourceManager.GetString("AvalonEditFindReferencesHeader", resourceCulture);
            }
        }

        public static string AvalonEditFindReferencesOfHeader {
            get {
                return ResourceManager.GetString("AvalonEditFindReferencesOfHeader", resourceCulture);
            }
        }

        public static string AvalonEditGoToDeclarationHeader {
            get {
                return ResourceManager.GetString("AvalonEditGoToDeclarationHeader", resourceCulture);
            }
        }

        public static string AvalonEditGoToDeclarationOfHeader {
            get {
                return ResourceManager.GetString("AvalonEditGoToDeclarationOfHeader", resourceCulture);
            }
        }

        public static string AvalonEditGoToDefinitionHeader {
            get {
                return ResourceManager.GetString("AvalonEditGoToDefinitionHeader", resourceCulture);
            }
        }

        public static string AvalonEditGoToDefinitionOfHeader {
            get {
                return ResourceManager.GetString("AvalonEditGoToDefinitionOfHeader", resourceCulture);
            }
        }

        public static string AvalonEditOpenMotionSetupHeader {
            get {
                return ResourceManager.GetString("AvalonEditOpenMotionSetupHeader", resourceCulture);
            }
        }

        public static string AvalonEditOpenMotionSetupOfHeader {
            get {
                return ResourceManager.GetString("AvalonEditOpenMotionSetupOfHeader", resourceCulture);
            }
        }

        public static string Blank {
            get {
                return ResourceManager.GetString("Blank", resourceCulture);
            }
        }

        public static System.Drawing.Icon blue_off {
            get {
                object obj = ResourceManager.GetObject("blue_off", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon blue_on {
            get {
                object obj = ResourceManager.GetObject("blue_on", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", resourceCulture);
            }
        }

        public static string Canceled {
            get {
                return ResourceManager.GetString("Canceled", resourceCulture);
            }
        }

        public static string CaptionError {
            get {
                return ResourceManager.GetString("CaptionError", resourceCulture);
            }
        }

        public static string CaptionWarning {
            get {
                return ResourceManager.GetString("CaptionWarning", resourceCulture);
            }
        }

        public static string ColorGroupBookmark {
            get {
                return ResourceManager.GetString("ColorGroupBookmark", resourceCulture);
            }
        }

        public static string ColorGroupComment {
            get {
                return ResourceManager.GetString("ColorGroupComment", resourceCulture);
            }
        }

        public static string ColorGroupCurrentError {
            get {
                return ResourceManager.GetString("ColorGroupCurrentError", resourceCulture);
            }
        }

        public static string ColorGroupDirectives {
            get {
                return ResourceManager.GetString("ColorGroupDirectives", resourceCulture);
            }
        }

        public static string ColorGroupErrors {
            get {
                return ResourceManager.GetString("ColorGroupErrors", resourceCulture);
            }
        }

        public static string ColorGroupFindSelection {
            get {
                return ResourceManager.GetString("ColorGroupFindSelection", resourceCulture);
            }
        }

        public static string ColorGroupKeyword {
            get {
                return ResourceManager.GetString("ColorGroupKeyword", resourceCulture);
            }
        }

        public static string ColorGroupLineNumbers {
            get {
                return ResourceManager.GetString("ColorGroupLineNumbers", resourceCulture);
            }
        }

        public static string ColorGroupMarkBeginEnd {
            get {
                return ResourceManager.GetString("ColorGroupMarkBeginEnd", resourceCulture);
            }
        }

        public static string ColorGroupMarkSelection {
            get {
                return ResourceManager.GetString("ColorGroupMarkSelection", resourceCulture);
            }
        }

        public static string ColorGroupNumber {
            get {
                return ResourceManager.GetString("ColorGroupNumber", resourceCulture);
            }
        }

        public static string ColorGroupOperator {
            get {
                return ResourceManager.GetString("ColorGroupOperator", resourceCulture);
            }
        }

        public static string ColorGroupOsFunctions {
            get {
                return ResourceManager.GetString("ColorGroupOsFunctions", resourceCulture);
            }
        }

        public static string ColorGroupStatement {
            get {
                return ResourceManager.GetString("ColorGroupStatement", resourceCulture);
            }
        }

        public static string ColorGroupString {
            get {
                return ResourceManager.GetString("ColorGroupString", resourceCulture);
            }
        }

        public static string ColorGroupText {
            get {
                return ResourceManager.GetString("ColorGroupText", resourceCulture);
            }
        }

        public static string ColorGroupTextSelection {
            get {
                return ResourceManager.GetString("ColorGroupTextSelection", resourceCulture);
            }
        }

        public static string ColorGroupUndefinedCode {
            get {
                return ResourceManager.GetString("ColorGroupUndefinedCode", resourceCulture);
            }
        }

        public static string ColorGroupWarnings {
            get {
                return ResourceManager.GetString("ColorGroupWarnings", resourceCulture);
            }
        }

        public static string ColorGroupWizardCode {
            get {
                return ResourceManager.GetString("ColorGroupWizardCode", resourceCulture);
            }
        }

        public static string CompareState_BothFilesMissing {
            get {
                return ResourceManager.GetString("CompareState_BothFilesMissing", resourceCulture);
            }
        }

        public static string CompareState_Compatible {
            get {
                return ResourceManager.GetString("CompareState_Compatible", resourceCulture);
            }
        }

        public static string CompareState_Different {
            get {
                return ResourceManager.GetString("CompareState_Different", resourceCulture);
            }
        }

        public static string CompareState_Identical {
            get {
                return ResourceManager.GetString("CompareState_Identical", resourceCulture);
            }
        }

        public static string CompareState_LocalFileMissing {
            get {
                return ResourceManager.GetString("CompareState_LocalFileMissing", resourceCulture);
            }
        }

        public static string CompareState_RemoteFileMissing {
            get {
                return ResourceManager.GetString("CompareState_RemoteFileMissing", resourceCulture);
            }
        }

        public static string CompareState_Unknown {
            get {
                return ResourceManager.GetString("CompareState_Unknown", resourceCulture);
            }
        }

        public static string Constraint_RestartRequired {
            get {
                return ResourceManager.GetString("Constraint_RestartRequired", resourceCulture);
            }
        }

        public static string Constraint_StartStopRequired {
            get {
                return ResourceManager.GetString("Constraint_StartStopRequired", resourceCulture);
            }
        }

        public static string ConvertProject {
            get {
                return ResourceManager.GetString("ConvertProject", resourceCulture);
            }
        }

        public static string ConvertResultsFilesConverted {
            get {
                return ResourceManager.GetString("ConvertResultsFilesConverted", resourceCulture);
            }
        }

        public static string CouldNotBeUpdatedFormatNewLine {
            get {
                return ResourceManager.GetString("CouldNotBeUpdatedFormatNewLine", resourceCulture);
            }
        }

        public static string DeactivateLicense {
            get {
                return ResourceManager.GetString("DeactivateLicense", resourceCulture);
            }
        }

        public static string Delete_Failure {
            get {
                return ResourceManager.GetString("Delete_Failure", resourceCulture);
            }
        }

        public static string Delete_FileDoesNotExist {
            get {
                return ResourceManager.GetString("Delete_FileDoesNotExist", resourceCulture);
            }
        }

        public static string Delete_Success {
            get {
                return ResourceManager.GetString("Delete_Success", resourceCulture);
            }
        }

        public static string DisplaySizeEntryBig {
            get {
                return ResourceManager.GetString("DisplaySizeEntryBig", resourceCulture);
            }
        }

        public static string DisplaySizeEntryNormal {
            get {
                return ResourceManager.GetString("DisplaySizeEntryNormal", resourceCulture);
            }
        }

        public static string DisplaySizeEntrySmall {
            get {
                return ResourceManager.GetString("DisplaySizeEntrySmall", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Download {
            get {
                object obj = ResourceManager.GetObject("Download", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string DownloadAll_BackupDirectory {
            get {
                return ResourceManager.GetString("DownloadAll_BackupDirectory", resourceCulture);
            }
        }

        public static string DownloadAll_WindowTitle {
            get {
                return ResourceManager.GetString("DownloadAll_WindowTitle", resourceCulture);
            }
        }

        public static string DownloadLicenseFileMessage {
            get {
                return ResourceManager.GetString("DownloadLicenseFileMessage", resourceCulture);
            }
        }

        public static string DownloadLicenseFileTitle {
            get {
                return ResourceManager.GetString("DownloadLicenseFileTitle", resourceCulture);
            }
        }

        public static string DownloadRefused {
            get {
                return ResourceManager.GetString("DownloadRefused", resourceCulture);
            }
        }

        public static string DownloadState_Failure {
            get {
                return ResourceManager.GetString("DownloadState_Failure", resourceCulture);
            }
        }

        public static string DownloadState_Success {
            get {
                return ResourceManager.GetString("DownloadState_Success", resourceCulture);
            }
        }

        public static string EditionDeveloper {
            get {
                return ResourceManager.GetString("EditionDeveloper", resourceCulture);
            }
        }

        public static string EditionFree {
            get {
                return ResourceManager.GetString("EditionFree", resourceCulture);
            }
        }

        public static string EditionLabelPrefix {
            get {
                return ResourceManager.GetString("EditionLabelPrefix", resourceCulture);
            }
        }

        public static string EditionService {
            get {
                return ResourceManager.GetString("EditionService", resourceCulture);
            }
        }

        public static System.Drawing.Icon EmptyController {
            get {
                object obj = ResourceManager.GetObject("EmptyController", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Enum {
            get {
                object obj = ResourceManager.GetObject("Enum", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string ErrorMsg_ConnectionFailure {
            get {
                return ResourceManager.GetString("ErrorMsg_ConnectionFailure", resourceCulture);
            }
        }

        public static string Ethernet {
            get {
                return ResourceManager.GetString("Ethernet", resourceCulture);
            }
        }

        public static string FileAlreadyInLocationOverwrite {
            get {
                return ResourceManager.GetString("FileAlreadyInLocationOverwrite", resourceCulture);
            }
        }

        public static string FileAlreadyInProject {
            get {
                return ResourceManager.GetString("FileAlreadyInProject", resourceCulture);
            }
        }

        public static string FileNameInvalid {
            get {
                return ResourceManager.GetString("FileNameInvalid", resourceCulture);
            }
        }

        public static System.Drawing.Icon function {
            get {
                object obj = ResourceManager.GetObject("function", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon green_off {
            get {
                object obj = ResourceManager.GetObject("green_off", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon green_on {
            get {
                object obj = ResourceManager.GetObject("green_on", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string Help_WindowTitle {
            get {
                return ResourceManager.GetString("Help_WindowTitle", resourceCulture);
            }
        }

        public static string InfoMsgCannotCloseDialog {
            get {
                return ResourceManager.GetString("InfoMsgCannotCloseDialog", resourceCulture);
            }
        }

        public static string InfoMsgNoFilesGenerated {
            get {
                return ResourceManager.GetString("InfoMsgNoFilesGenerated", resourceCulture);
            }
        }

        public static string IntelliCaseLower {
            get {
                return ResourceManager.GetString("IntelliCaseLower", resourceCulture);
            }
        }

        public static string IntelliCaseUpper {
            get {
                return ResourceManager.GetString("IntelliCaseUpper", resourceCulture);
            }
        }

        public static string IntelliCaseUpperLower {
            get {
                return ResourceManager.GetString("IntelliCaseUpperLower", resourceCulture);
            }
        }

        public static string IntellisenseCommentFunctionParameter {
            get {
                return ResourceManager.GetString("IntellisenseCommentFunctionParameter", resourceCulture);
            }
        }

        public static System.Drawing.Icon Interface {
            get {
                object obj = ResourceManager.GetObject("Interface", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string InvalidLicenseMessage {
            get {
                return ResourceManager.GetString("InvalidLicenseMessage", resourceCulture);
            }
        }

        public static string InvalidLicenseMessage2 {
            get {
                return ResourceManager.GetString("InvalidLicenseMessage2", resourceCulture);
            }
        }

        public static string InvalidRegularExpression {
            get {
                return ResourceManager.GetString("InvalidRegularExpression", resourceCulture);
            }
        }

        public static string JetCAN {
            get {
                return ResourceManager.GetString("JetCAN", resourceCulture);
            }
        }

        public static string Label_OriginalFile {
            get {
                return ResourceManager.GetString("Label_OriginalFile", resourceCulture);
            }
        }

        public static string LicenseFileFilter {
            get {
                return ResourceManager.GetString("LicenseFileFilter", resourceCulture);
            }
        }

        public static string LicenseInstalledMessage {
            get {
                return ResourceManager.GetString("LicenseInstalledMessage", resourceCulture);
            }
        }

        public static string LicenseManager {
            get {
                return ResourceManager.GetString("LicenseManager", resourceCulture);
            }
        }

        public static string Licensing {
            get {
                return ResourceManager.GetString("Licensing", resourceCulture);
            }
        }

        public static string Licensing_ActivationError {
            get {
                return ResourceManager.GetString("Licensing_ActivationError", resourceCulture);
            }
        }

        public static string Licensing_AlreadyUsedKey {
            get {
                return ResourceManager.GetString("Licensing_AlreadyUsedKey", resourceCulture);
            }
        }

        public static string Licensing_CannotActivateNow {
            get {
                return ResourceManager.GetString("Licensing_CannotActivateNow", resourceCulture);
            }
        }

        public static string Licensing_DateTimeError {
            get {
                return ResourceManager.GetString("Licensing_DateTimeError", resourceCulture);
            }
        }

        public static string Licensing_DeactivationError {
            get {
                return ResourceManager.GetString("Licensing_DeactivationError", resourceCulture);
            }
        }

        public static string Licensing_DefaultError {
            get {
                return ResourceManager.GetString("Licensing_DefaultError", resourceCulture);
            }
        }

        public static string Licensing_DeviceBlacklisted {
            get {
                return ResourceManager.GetString("Licensing_DeviceBlacklisted", resourceCulture);
            }
        }

        public static string Licensing_DeviceNotLicensed {
            get {
                return ResourceManager.GetString("Licensing_DeviceNotLicensed", resourceCulture);
            }
        }

        public static string Licensing_Expired {
            get {
                return ResourceManager.GetString("Licensing_Expired", resourceCulture);
            }
        }

        public static string Licensing_GracePeriodExpired {
            get {
                return ResourceManager.GetString("Licensing_GracePeriodExpired", resourceCulture);
            }
        }

        public static string Licensing_GracePeriodWarning {
            get {
                return ResourceManager.GetString("Licensing_GracePeriodWarning", resourceCulture);
            }
        }

        public static string Licensing_InvalidActivationFile {
            get {
                return ResourceManager.GetString("Licensing_InvalidActivationFile", resourceCulture);
            }
        }

        public static string Licensing_InvalidLicenseKey {
            get {
                return ResourceManager.GetString("Licensing_InvalidLicenseKey", resourceCulture);
            }
        }

        public static string Licensing_LicenseDisabled {
            get {
                return ResourceManager.GetString("Licensing_LicenseDisabled", resourceCulture);
            }
        }

        public static string Licensing_LicenseInactive {
            get {
                return ResourceManager.GetString("Licensing_LicenseInactive", resourceCulture);
            }
        }

        public static string Licensing_LicenseSpringError {
            get {
                return ResourceManager.GetString("Licensing_LicenseSpringError", resourceCulture);
            }
        }

        public static string Licensing_LicenseWarning {
            get {
                return ResourceManager.GetString("Licensing_LicenseWarning", resourceCulture);
            }
        }

        public static string Licensing_LocalLicenseError {
            get {
                return ResourceManager.GetString("Licensing_LocalLicenseError", resourceCulture);
            }
        }

        public static string Licensing_NetworkError {
            get {
                return ResourceManager.GetString("Licensing_NetworkError", resourceCulture);
            }
        }

        public static string Licensing_OffActivationFilter {
            get {
                return ResourceManager.GetString("Licensing_OffActivationFilter", resourceCulture);
            }
        }

        public static string Licensing_OffRequestFileFailure {
            get {
                return ResourceManager.GetString("Licensing_OffRequestFileFailure", resourceCulture);
            }
        }

        public static string Licensing_ProductMismatch {
            get {
                return ResourceManager.GetString("Licensing_ProductMismatch", resourceCulture);
            }
        }

        public static string Licensing_ProductVersionMismatch {
            get {
                return ResourceManager.GetString("Licensing_ProductVersionMismatch", resourceCulture);
            }
        }

        public static string Licensing_ReqFileDeactivateDialogTitle {
            get {
                return ResourceManager.GetString("Licensing_ReqFileDeactivateDialogTitle", resourceCulture);
            }
        }

        public static string Licensing_ReqFileDialogTitle {
            get {
                return ResourceManager.GetString("Licensing_ReqFileDialogTitle", resourceCulture);
            }
        }

        public static string Licensing_ReqFileFilter {
            get {
                return ResourceManager.GetString("Licensing_ReqFileFilter", resourceCulture);
            }
        }

        public static string Licensing_TrialAlreadyUsed {
            get {
                return ResourceManager.GetString("Licensing_TrialAlreadyUsed", resourceCulture);
            }
        }

        public static string Licensing_TrialExpired {
            get {
                return ResourceManager.GetString("Licensing_TrialExpired", resourceCulture);
            }
        }

        public static string LicensingNotActivated {
            get {
                return ResourceManager.GetString("LicensingNotActivated", resourceCulture);
            }
        }

        public static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }

        public static string LogLevel_Debug {
            get {
                return ResourceManager.GetString("LogLevel_Debug", resourceCulture);
            }
        }

        public static string LogLevel_Error {
            get {
                return ResourceManager.GetString("LogLevel_Error", resourceCulture);
            }
        }

        public static string LogLevel_Info {
            get {
                return ResourceManager.GetString("LogLevel_Info", resourceCulture);
            }
        }

        public static string LogLevel_Verbose {
            get {
                return ResourceManager.GetString("LogLevel_Verbose", resourceCulture);
            }
        }

        public static string LogLevel_Warning {
            get {
                return ResourceManager.GetString("LogLevel_Warning", resourceCulture);
            }
        }

        public static string MdiTabsEntryBottom {
            get {
                return ResourceManager.GetString("MdiTabsEntryBottom", resourceCulture);
            }
        }

        public static string MdiTabsEntryTop {
            get {
                return ResourceManager.GetString("MdiTabsEntryTop", resourceCulture);
            }
        }

        public static string MessageBoxBody_NoSelection {
            get {
                return ResourceManager.GetString("MessageBoxBody_NoSelection", resourceCulture);
            }
        }

        public static string MessageBoxTitle_Copy {
            get {
                return ResourceManager.GetString("MessageBoxTitle_Copy", resourceCulture);
            }
        }

        public static string ModeSelectorNotSetToStop {
            get {
                return ResourceManager.GetString("ModeSelectorNotSetToStop", resourceCulture);
            }
        }

        public static string MsgRestartController {
            get {
                return ResourceManager.GetString("MsgRestartController", resourceCulture);
            }
        }

        public static string MsgRestartControllerAndBusNodes {
            get {
                return ResourceManager.GetString("MsgRestartControllerAndBusNodes", resourceCulture);
            }
        }

        public static string NameTooLong {
            get {
                return ResourceManager.GetString("NameTooLong", resourceCulture);
            }
        }

        public static string NoCompatibleModulesFound {
            get {
                return ResourceManager.GetString("NoCompatibleModulesFound", resourceCulture);
            }
        }

        public static string NoLicenseFileSelected {
            get {
                return ResourceManager.GetString("NoLicenseFileSelected", resourceCulture);
            }
        }

        public static string NoModulesSelected {
            get {
                return ResourceManager.GetString("NoModulesSelected", resourceCulture);
            }
        }

        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        public static string NoOsFileSelected {
            get {
                return ResourceManager.GetString("NoOsFileSelected", resourceCulture);
            }
        }

        public static string NoTemplatesAvailable {
            get {
                return ResourceManager.GetString("NoTemplatesAvailable", resourceCulture);
            }
        }

        public static System.Drawing.Icon Object {
            get {
                object obj = ResourceManager.GetObject("Object", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string OpenDocumentMenuText {
            get {
                return ResourceManager.GetString("OpenDocumentMenuText", resourceCulture);
            }
        }

        public static string OperationSystemUpdate {
            get {
                return ResourceManager.GetString("OperationSystemUpdate", resourceCulture);
            }
        }

        public static string OptionControllerTestCannotConnect {
            get {
                return ResourceManager.GetString("OptionControllerTestCannotConnect", resourceCulture);
            }
        }

        public static string OptionControllerTestDifferentController {
            get {
                return ResourceManager.GetString("OptionControllerTestDifferentController", resourceCulture);
            }
        }

        public static string OptionControllerTestSuccessfull {
            get {
                return ResourceManager.GetString("OptionControllerTestSuccessfull", resourceCulture);
            }
        }

        public static string OptionDirectoriesDeclarationFiles {
            get {
                return ResourceManager.GetString("OptionDirectoriesDeclarationFiles", resourceCulture);
            }
        }

        public static string OptionDirectoriesLibraryFiles {
            get {
                return ResourceManager.GetString("OptionDirectoriesLibraryFiles", resourceCulture);
            }
        }

        public static string OptionDirectoriesLibraryPackages {
            get {
                return ResourceManager.GetString("OptionDirectoriesLibraryPackages", resourceCulture);
            }
        }

        public static string OptionDirectoriesProgramFiles {
            get {
                return ResourceManager.GetString("OptionDirectoriesProgramFiles", resourceCulture);
            }
        }

        public static string OptionDirectoriesProjectTemplates {
            get {
                return ResourceManager.GetString("OptionDirectoriesProjectTemplates", resourceCulture);
            }
        }

        public static string OptionEditorSelectionScrollSpeedValueMsg {
            get {
                return ResourceManager.GetString("OptionEditorSelectionScrollSpeedValueMsg", resourceCulture);
            }
        }

        public static string OptionEditorTabSizeMsg {
            get {
                return ResourceManager.GetString("OptionEditorTabSizeMsg", resourceCulture);
            }
        }

        public static string OptionEthernetIpAddressMsg {
            get {
                return ResourceManager.GetString("OptionEthernetIpAddressMsg", resourceCulture);
            }
        }

        public static string OptionEthernetPortDefault {
            get {
                return ResourceManager.GetString("OptionEthernetPortDefault", resourceCulture);
            }
        }

        public static string OptionEthernetTimeoutMsg {
            get {
                return ResourceManager.GetString("OptionEthernetTimeoutMsg", resourceCulture);
            }
        }

        public static string OptionIntConstraint {
            get {
                return ResourceManager.GetString("OptionIntConstraint", resourceCulture);
            }
        }

        public static string OptionLibrariesPackagesDirectoryMsg {
            get {
                return ResourceManager.GetString("OptionLibrariesPackagesDirectoryMsg", resourceCulture);
            }
        }

        public static string OptionLineBufferSizeMsg {
            get {
                return ResourceManager.GetString("OptionLineBufferSizeMsg", resourceCulture);
            }
        }

        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }

        public static string OptionsOneOrMoreSettings {
            get {
                return ResourceManager.GetString("OptionsOneOrMoreSettings", resourceCulture);
            }
        }

        public static string OptionValueAboveBelowCursorMsg {
            get {
                return ResourceManager.GetString("OptionValueAboveBelowCursorMsg", resourceCulture);
            }
        }

        public static string OptionValueMustBePositive {
            get {
                return ResourceManager.GetString("OptionValueMustBePositive", resourceCulture);
            }
        }

        public static string OptionVersionControlUpdateInterval {
            get {
                return ResourceManager.GetString("OptionVersionControlUpdateInterval", resourceCulture);
            }
        }

        public static string OptionWorkspaceDefaultDirectoryMsg {
            get {
                return ResourceManager.GetString("OptionWorkspaceDefaultDirectoryMsg", resourceCulture);
            }
        }

        public static string OsFileFilters {
            get {
                return ResourceManager.GetString("OsFileFilters", resourceCulture);
            }
        }

        public static string OsFlashingToRam {
            get {
                return ResourceManager.GetString("OsFlashingToRam", resourceCulture);
            }
        }

        public static string OsIsBeingUpdated {
            get {
                return ResourceManager.GetString("OsIsBeingUpdated", resourceCulture);
            }
        }

        public static string OsRestartingInProgress {
            get {
                return ResourceManager.GetString("OsRestartingInProgress", resourceCulture);
            }
        }

        public static string OsTransferingSystem {
            get {
                return ResourceManager.GetString("OsTransferingSystem", resourceCulture);
            }
        }

        public static string OsUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("OsUpdatedSuccessfully", resourceCulture);
            }
        }

        public static string PathInvalid {
            get {
                return ResourceManager.GetString("PathInvalid", resourceCulture);
            }
        }

        public static string PathTooLong {
            get {
                return ResourceManager.GetString("PathTooLong", resourceCulture);
            }
        }

        public static string ProgressModuleFormatIsBeingUpdated {
            get {
                return ResourceManager.GetString("ProgressModuleFormatIsBeingUpdated", resourceCulture);
            }
        }

        public static string ProjectAlreadyInLocation {
            get {
                return ResourceManager.GetString("ProjectAlreadyInLocation", resourceCulture);
            }
        }

        public static string ProjectAlreadyInWorkspace {
            get {
                return ResourceManager.GetString("ProjectAlreadyInWorkspace", resourceCulture);
            }
        }

        public static string ProjectNameInvalid {
            get {
                return ResourceManager.GetString("ProjectNameInvalid", resourceCulture);
            }
        }

        public static string ProjectSettings {
            get {
                return ResourceManager.GetString("ProjectSettings", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Properties {
            get {
                object obj = ResourceManager.GetObject("Properties", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Property {
            get {
                object obj = ResourceManager.GetObject("Property", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ReadOnlyOverlay {
            get {
                object obj = ResourceManager.GetObject("ReadOnlyOverlay", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon red_off {
            get {
                object obj = ResourceManager.GetObject("red_off", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon red_on {
            get {
                object obj = ResourceManager.GetObject("red_on", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string RenameIdentifierWindowTitle {
            get {
                return ResourceManager.GetString("RenameIdentifierWindowTitle", resourceCulture);
            }
        }

        public static string RenameIncludesWindowTitle {
            get {
                return ResourceManager.GetString("RenameIncludesWindowTitle", resourceCulture);
            }
        }

        public static string ReplacedElements {
            get {
                return ResourceManager.GetString("ReplacedElements", resourceCulture);
            }
        }

        public static string ResetFormatRequest {
            get {
                return ResourceManager.GetString("ResetFormatRequest", resourceCulture);
            }
        }

        public static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }

        public static string Restart_WindowTitle {
            get {
                return ResourceManager.GetString("Restart_WindowTitle", resourceCulture);
            }
        }

        public static string RestartingControllerAndBusNodes {
            get {
                return ResourceManager.GetString("RestartingControllerAndBusNodes", resourceCulture);
            }
        }

        public static string RestartLater {
            get {
                return ResourceManager.GetString("RestartLater", resourceCulture);
            }
        }

        public static string RestartNow {
            get {
                return ResourceManager.GetString("RestartNow", resourceCulture);
            }
        }

        public static string Sample {
            get {
                return ResourceManager.GetString("Sample", resourceCulture);
            }
        }

        public static string SaveCurrentAutotext {
            get {
                return ResourceManager.GetString("SaveCurrentAutotext", resourceCulture);
            }
        }

        public static string SelectLicenseFile {
            get {
                return ResourceManager.GetString("SelectLicenseFile", resourceCulture);
            }
        }

        public static string SelectOsFile {
            get {
                return ResourceManager.GetString("SelectOsFile", resourceCulture);
            }
        }

        public static string Serial {
            get {
                return ResourceManager.GetString("Serial", resourceCulture);
            }
        }

        public static string SRItemCurrentDocument {
            get {
                return ResourceManager.GetString("SRItemCurrentDocument", resourceCulture);
            }
        }

        public static string SRItemSelection {
            get {
                return ResourceManager.GetString("SRItemSelection", resourceCulture);
            }
        }

        public static string StatusMsg_CheckingRebootRequired {
            get {
                return ResourceManager.GetString("StatusMsg_CheckingRebootRequired", resourceCulture);
            }
        }

        public static string StatusMsg_CompareStateUpdated {
            get {
                return ResourceManager.GetString("StatusMsg_CompareStateUpdated", resourceCulture);
            }
        }

        public static string StatusMsg_ComparingFiles {
            get {
                return ResourceManager.GetString("StatusMsg_ComparingFiles", resourceCulture);
            }
        }

        public static string StatusMsg_ConnectedTo {
            get {
                return ResourceManager.GetString("StatusMsg_ConnectedTo", resourceCulture);
            }
        }

        public static string StatusMsg_ConnectingTo {
            get {
                return ResourceManager.GetString("StatusMsg_ConnectingTo", resourceCulture);
            }
        }

        public static string StatusMsg_DownloadFile {
            get {
                return ResourceManager.GetString("StatusMsg_DownloadFile", resourceCulture);
            }
        }

        public static string StatusMsg_NoDownloadPerformed {
            get {
                return ResourceManager.GetString("StatusMsg_NoDownloadPerformed", resourceCulture);
            }
        }

        public static string StatusMsg_NoUploadPerformed {
            get {
                return ResourceManager.GetString("StatusMsg_NoUploadPerformed", resourceCulture);
            }
        }

        public static string StatusMsg_OperationCancelled {
            get {
                return ResourceManager.GetString("StatusMsg_OperationCancelled", resourceCulture);
            }
        }

        public static string StatusMsg_OperationReportedIssues {
            get {
                return ResourceManager.GetString("StatusMsg_OperationReportedIssues", resourceCulture);
            }
        }

        public static string StatusMsg_PreparingFileComparison {
            get {
                return ResourceManager.GetString("StatusMsg_PreparingFileComparison", resourceCulture);
            }
        }

        public static string StatusMsg_PreparingFileDownload {
            get {
                return ResourceManager.GetString("StatusMsg_PreparingFileDownload", resourceCulture);
            }
        }

        public static string StatusMsg_SkippedBecauseOfVirtualSetup {
            get {
                return ResourceManager.GetString("StatusMsg_SkippedBecauseOfVirtualSetup", resourceCulture);
            }
        }

        public static string StatusMsg_UploadFile {
            get {
                return ResourceManager.GetString("StatusMsg_UploadFile", resourceCulture);
            }
        }

        public static string StatusMsg_VirtualSetup {
            get {
                return ResourceManager.GetString("StatusMsg_VirtualSetup", resourceCulture);
            }
        }

        public static System.Drawing.Icon Structure {
            get {
                object obj = ResourceManager.GetObject("Structure", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string Tab {
            get {
                return ResourceManager.GetString("Tab", resourceCulture);
            }
        }

        public static System.Drawing.Icon task {
            get {
                object obj = ResourceManager.GetObject("task", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }

        public static string TextEncodingSelect {
            get {
                return ResourceManager.GetString("TextEncodingSelect", resourceCulture);
            }
        }

        public static string TextEncodingUTF8 {
            get {
                return ResourceManager.GetString("TextEncodingUTF8", resourceCulture);
            }
        }

        public static string Trial {
            get {
                return ResourceManager.GetString("Trial", resourceCulture);
            }
        }

        public static System.Drawing.Icon TypeDef {
            get {
                object obj = ResourceManager.GetObject("TypeDef", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string UploadState_Failure {
            get {
                return ResourceManager.GetString("UploadState_Failure", resourceCulture);
            }
        }

        public static string UploadState_Success {
            get {
                return ResourceManager.GetString("UploadState_Success", resourceCulture);
            }
        }

        public static System.Drawing.Icon uv_off {
            get {
                object obj = ResourceManager.GetObject("uv_off", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon uv_on {
            get {
                object obj = ResourceManager.GetObject("uv_on", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon warning {
            get {
                object obj = ResourceManager.GetObject("warning", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon WarningIcon {
            get {
                object obj = ResourceManager.GetObject("WarningIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon white_off {
            get {
                object obj = ResourceManager.GetObject("white_off", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon white_on {
            get {
                object obj = ResourceManager.GetObject("white_on", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string WorkspaceAlreadyExists {
            get {
                return ResourceManager.GetString("WorkspaceAlreadyExists", resourceCulture);
            }
        }

        public static string WorkspaceNameInvalid {
            get {
                return ResourceManager.GetString("WorkspaceNameInvalid", resourceCulture);
            }
        }

        public static string WorkspaceResetDockingRequest {
            get {
                return ResourceManager.GetString("WorkspaceResetDockingRequest", resourceCulture);
            }
        }

        public static System.Drawing.Icon yellow_off {
            get {
                object obj = ResourceManager.GetObject("yellow_off", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon yellow_on {
            get {
                object obj = ResourceManager.GetObject("yellow_on", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        public static string ButtonAbort {
            get {
                return ResourceManager.GetString("ButtonAbort", resourceCulture);
            }
        }

        public static string ButtonClose {
            get {
                return ResourceManager.GetString("ButtonClose", resourceCulture);
            }
        }

        public static string ButtonCompare {
            get {
                return ResourceManager.GetString("ButtonCompare", resourceCulture);
            }
        }

        public static string ButtonDownload {
            get {
                return ResourceManager.GetString("ButtonDownload", resourceCulture);
            }
        }

        public static string ExpertMode {
            get {
                return ResourceManager.GetString("ExpertMode", resourceCulture);
            }
        }

        public static string ButtonIgnore {
            get {
                return ResourceManager.GetString("ButtonIgnore", resourceCulture);
            }
        }

        public static string ButtonNo {
            get {
                return ResourceManager.GetString("ButtonNo", resourceCulture);
            }
        }

        public static string ButtonOK {
            get {
                return ResourceManager.GetString("ButtonOK", resourceCulture);
            }
        }

        public static string ButtonRetry {
            get {
                return ResourceManager.GetString("ButtonRetry", resourceCulture);
            }
        }

        public static string ButtonYes {
            get {
                return ResourceManager.GetString("ButtonYes", resourceCulture);
            }
        }

        public static string CaptionInformation {
            get {
                return ResourceManager.GetString("CaptionInformation", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap offline {
            get {
                object obj = ResourceManager.GetObject("offline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap online {
            get {
                object obj = ResourceManager.GetObject("online", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static string AnalyzeOrConvert {
            get {
                return ResourceManager.GetString("AnalyzeOrConvert", resourceCulture);
            }
        }

        public static string CancelLabel {
            get {
                return ResourceManager.GetString("CancelLabel", resourceCulture);
            }
        }

        public static string ExternalfileProcessingFlags {
            get {
                return ResourceManager.GetString("ExternalfileProcessingFlags", resourceCulture);
            }
        }

        public static string FilterButtonTT_Clear {
            get {
                return ResourceManager.GetString("FilterButtonTT_Clear", resourceCulture);
            }
        }

        public static string FilterButton_Clear {
            get {
                return ResourceManager.GetString("FilterButton_Clear", resourceCulture);
            }
        }

        public static string FilterButton_Error {
            get {
                return ResourceManager.GetString("FilterButton_Error", resourceCulture);
            }
        }

        public static string FilterButton_Info {
            get {
                return ResourceManager.GetString("FilterButton_Info", resourceCulture);
            }
        }

        public static string FilterButton_Settings {
            get {
                return ResourceManager.GetString("FilterButton_Settings", resourceCulture);
            }
        }

        public static string FilterButton_Sources {
            get {
                return ResourceManager.GetString("FilterButton_Sources", resourceCulture);
            }
        }

        public static string FilterButton_Warning {
            get {
                return ResourceManager.GetString("FilterButton_Warning", resourceCulture);
            }
        }

        public static string GridColumn_Message {
            get {
                return ResourceManager.GetString("GridColumn_Message", resourceCulture);
            }
        }

        public static string GridColumn_Source {
            get {
                return ResourceManager.GetString("GridColumn_Source", resourceCulture);
            }
        }

        public static string GridColumn_Timestamp {
            get {
                return ResourceManager.GetString("GridColumn_Timestamp", resourceCulture);
            }
        }

        public static string IncludeAll {
            get {
                return ResourceManager.GetString("IncludeAll", resourceCulture);
            }
        }

        public static string IncludeByMask {
            get {
                return ResourceManager.GetString("IncludeByMask", resourceCulture);
            }
        }

        public static string IncludeNone {
            get {
                return ResourceManager.GetString("IncludeNone", resourceCulture);
            }
        }

        public static string MacroSymbols {
            get {
                return ResourceManager.GetString("MacroSymbols", resourceCulture);
            }
        }

        public static string MaximumPrimaryStorageSize {
            get {
                return ResourceManager.GetString("MaximumPrimaryStorageSize", resourceCulture);
            }
        }

        public static string MaximumSecondaryStorageSize {
            get {
                return ResourceManager.GetString("MaximumSecondaryStorageSize", resourceCulture);
            }
        }

        public static string MessageBoxTitle_CopyAll {
            get {
                return ResourceManager.GetString("MessageBoxTitle_CopyAll", resourceCulture);
            }
        }

        public static string OkayLabel {
            get {
                return ResourceManager.GetString("OkayLabel", resourceCulture);
            }
        }

        public static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }

        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        public static string SolnoliaProjectPath {
            get {
                return ResourceManager.GetString("SolnoliaProjectPath", resourceCulture);
            }
        }

        public static string StartUpModuleName {
            get {
                return ResourceManager.GetString("StartUpModuleName", resourceCulture);
            }
        }
    }
}
