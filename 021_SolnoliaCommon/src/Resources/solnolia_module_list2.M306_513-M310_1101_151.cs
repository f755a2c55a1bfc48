namespace Solnolia.Common.Resources {
internal partial class solnolia_module_list2 {
    /// <summary>
    ///   Looks up a localized string similar to Simulation of nominal PRE/PRX position polynomial version?.
    /// </summary>
    internal static string M306___513___Description {
        get {
            // The key passed to GetString is always the property name exactly, so renaming a
            // property does not rename its resource entry. If the key is changed without renaming
            // the matching resource entry, the lookup finds nothing and returns null instead of
            // throwing.
            return ResourceManager.GetString("M306___513___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motion Supervision_configuration.
    /// </summary>
    internal static string M306___513___MainGroup {
        get {
            // Each parameter has separate Description, MainGroup and Name entries, and some also
            // have SubGroup. These are looked up one by one, so a culture can translate one part
            // and fall back to the neutral resources for the others.
            return ResourceManager.GetString("M306___513___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Nominal PRE/PRX Position Polynomial Version.
    /// </summary>
    internal static string M306___513___Name {
        get {
            // Keys follow the pattern of module, then parameter number, then field, joined by
            // triple underscores. A sub-index adds a fourth underscore, as in
            // M306___514____10___Name. Keep this separator count when adding entries, or the key
            // will not match.
            return ResourceManager.GetString("M306___513___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Fault_Simulation Configuration.
    /// </summary>
    internal static string M306___514____10___MainGroup {
        get {
            // Entries are ordered by their text, not by number. That is why sub-index 10 through
            // 15 come before 8 and 9 here. Place new entries by the same ordering rather than by
            // numeric value.
            return ResourceManager.GetString("M306___514____10___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation of parabola generation mode.
    /// </summary>
    internal static string M306___514____10___Name {
        get {
            return ResourceManager.GetString("M306___514____10___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Fault_Simulation Configuration.
    /// </summary>
    internal static string M306___514____11___MainGroup {
        get {
            return ResourceManager.GetString("M306___514____11___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation speed for bypass mode.
    /// </summary>
    internal static string M306___514____11___Name {
        get {
            return ResourceManager.GetString("M306___514____11___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Fault_Simulation Configuration.
    /// </summary>
    internal static string M306___514____12___MainGroup {
        get {
            return ResourceManager.GetString("M306___514____12___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation acceleration for bypass mode.
    /// </summary>
    internal static string M306___514____12___Name {
        get {
            return ResourceManager.GetString("M306___514____12___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Fault_Simulation Configuration.
    /// </summary>
    internal static string M306___514____13___MainGroup {
        get {
            return ResourceManager.GetString("M306___514____13___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Maximal increment of count position.
    /// </summary>
    internal static string M306___514____13___Name {
        get {
            return ResourceManager.GetString("M306___514____13___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Fault_Simulation Configuration.
    /// </summary>
    internal static string M306___514____14___MainGroup {
        get {
            return ResourceManager.GetString("M306___514____14___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Driver temperature of a virtual axis.
    /// </summary>
    internal static string M306___514____14___Name {
        get {
            return ResourceManager.GetString("M306___514____14___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Fault_Simulation Configuration.
    /// </summary>
    internal static string M306___514____15___MainGroup {
        get {
            return ResourceManager.GetString("M306___514____15___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Amount of registers to compare temperatures.
    /// </summary>
    internal static string M306___514____15___Name {
        get {
            return ResourceManager.GetString("M306___514____15___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Fault_Simulation Configuration.
    /// </summary>
    internal static string M306___514____8___MainGroup {
        get {
            return ResourceManager.GetString("M306___514____8___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Parabola starting point velocity for bypass mode.
    /// </summary>
    internal static string M306___514____8___Name {
        get {
            return ResourceManager.GetString("M306___514____8___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Fault_Simulation Configuration.
    /// </summary>
    internal static string M306___514____9___MainGroup {
        get {
            return ResourceManager.GetString("M306___514____9___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation of generation mode.
    /// </summary>
    internal static string M306___514____9___Name {
        get {
            return ResourceManager.GetString("M306___514____9___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation of Axis-Fault.
    /// </summary>
    internal static string M306___514___Description {
        get {
            return ResourceManager.GetString("M306___514___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Notification Message_Debug Procedsure.
    /// </summary>
    internal static string M306___514___MainGroup {
        get {
            return ResourceManager.GetString("M306___514___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation Axis-Fault.
    /// </summary>
    internal static string M306___514___Name {
        get {
            // This lookup is evaluated on every property read. Callers that show many parameters
            // call GetString once per read, so nothing here is cached by this class.
            return ResourceManager.GetString("M306___514___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_NMT-Handling_SDO Debug.
    /// </summary>
    internal static string M306___515____10___MainGroup {
        get {
            return ResourceManager.GetString("M306___515____10___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to NMT Handling_SDO Debug.
    /// </summary>
    internal static string M306___515____10___Name {
        get {
            return ResourceManager.GetString("M306___515____10___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_NMT-Handling_SDO Timeout Polling.
    /// </summary>
    internal static string M306___515____11___MainGroup {
        get {
            return ResourceManager.GetString("M306___515____11___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to NMT Handling_SDO Timeout Polling.
    /// </summary>
    internal static string M306___515____11___Name {
        get {
            return ResourceManager.GetString("M306___515____11___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_NMT-Handling_Drive Restart.
    /// </summary>
    internal static string M306___515____12___MainGroup {
        get {
            return ResourceManager.GetString("M306___515____12___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to NMT Handling_Drive Restart.
    /// </summary>
    internal static string M306___515____12___Name {
        get {
            return ResourceManager.GetString("M306___515____12___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Bypass Function Test_Bypass rise Polynome.
    /// </summary>
    internal static string M306___515____13___MainGroup {
        get {
            return ResourceManager.GetString("M306___515____13___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to bypass Function Test_Bypass rise polynome.
    /// </summary>
    internal static string M306___515____13___Name {
        get {
            return ResourceManager.GetString("M306___515____13___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Bypass Function Test_Bypass rest polynome.
    /// </summary>
    internal static string M306___515____14___MainGroup {
        get {
            return ResourceManager.GetString("M306___515____14___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to bypass function test_bypass rest polynome.
    /// </summary>
    internal static string M306___515____14___Name {
        get {
            return ResourceManager.GetString("M306___515____14___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Bypass Function Test_Bypass Restparabola.
    /// </summary>
    internal static string M306___515____15___MainGroup {
        get {
            return ResourceManager.GetString("M306___515____15___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Bypassfunktion test_bypass rest parabola.
    /// </summary>
    internal static string M306___515____15___Name {
        get {
            return ResourceManager.GetString("M306___515____15___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_NMT-Handling_Disable/Appl.STOP.
    /// </summary>
    internal static string M306___515____8___MainGroup {
        get {
            return ResourceManager.GetString("M306___515____8___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to NMT Handling_Ferhinderung/Appl.STOP.
    /// </summary>
    internal static string M306___515____8___Name {
        get {
            return ResourceManager.GetString("M306___515____8___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_NMT-Handling.
    /// </summary>
    internal static string M306___515____9___MainGroup {
        get {
            return ResourceManager.GetString("M306___515____9___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to NMT Handling.
    /// </summary>
    internal static string M306___515____9___Name {
        get {
            return ResourceManager.GetString("M306___515____9___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to NMT-Handling.
    /// </summary>
    internal static string M306___515___Description {
        get {
            return ResourceManager.GetString("M306___515___Description", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string M306___515___MainGroup {
        get {
            // For this entry the summary gives no sample text, so the neutral value cannot be
            // checked from this file. Callers should handle a null or blank result when they show
            // the group label.
            return ResourceManager.GetString("M306___515___MainGroup", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to NMT Handling.
    /// </summary>
    internal static string M306___515___Name {
        get {
            return ResourceManager.GetString("M306___515___Name", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Delay Time emergency stop.
    /// </summary>
    internal static string M306___526___Description {
        get {
            return ResourceManager.GetString("M306___526___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Safety / Safe Power_Safety parameters for PRE defline.
    /// </summary>
    internal static string M306___526___MainGroup {
        get {
            return ResourceManager.GetString("M306___526___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety Basic defline_Delay Time.
    /// </summary>
    internal static string M306___526___Name {
        get {
            return ResourceManager.GetString("M306___526___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to input signals: acc master.
    /// </summary>
    internal static string M306___527___Description {
        get {
            return ResourceManager.GetString("M306___527___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control/Safety / Protection For driving1_Safety parameters for PRE defline.
    /// </summary>
    internal static string M306___527___MainGroup {
        get {
            return ResourceManager.GetString("M306___527___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety Basic defline_Input signals: acc master.
    /// </summary>
    internal static string M306___527___Name {
        get {
            return ResourceManager.GetString("M306___527___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to input signals: dcc master.
    /// </summary>
    internal static string M306___528___Description {
        get {
            return ResourceManager.GetString("M306___528___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Safety / Safe Power_Safety parameters for PRE defline.
    /// </summary>
    internal static string M306___528___MainGroup {
        get {
            return ResourceManager.GetString("M306___528___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety Basic defline_Input signals: dcc master.
    /// </summary>
    internal static string M306___528___Name {
        get {
            return ResourceManager.GetString("M306___528___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Max allowed time lag to hold break.
    /// </summary>
    internal static string M306___529___Description {
        get {
            return ResourceManager.GetString("M306___529___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Safety / Safe Power_Safety parameters for PRE defline.
    /// </summary>
    internal static string M306___529___MainGroup {
        get {
            return ResourceManager.GetString("M306___529___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety Basic defline_Max.Verspätungszeit to Bremsen.
    /// </summary>
    internal static string M306___529___Name {
        get {
            return ResourceManager.GetString("M306___529___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Position deviation which are tolerated by safety function.
    /// </summary>
    internal static string M306___530___Description {
        get {
            return ResourceManager.GetString("M306___530___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control/Safety / Protection For driving1_Safety parameters for PRE defline.
    /// </summary>
    internal static string M306___530___MainGroup {
        get {
            return ResourceManager.GetString("M306___530___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety Basic defline_Standstill Position Window.
    /// </summary>
    internal static string M306___530___Name {
        get {
            return ResourceManager.GetString("M306___530___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Pulse time.
    /// </summary>
    internal static string M306___531___Description {
        get {
            return ResourceManager.GetString("M306___531___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Safety / Safe Power_Safety parameters for PRE defline.
    /// </summary>
    internal static string M306___531___MainGroup {
        get {
            return ResourceManager.GetString("M306___531___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety Basic defline_Input signals: dcc master.
    /// </summary>
    internal static string M306___531___Name {
        get {
            return ResourceManager.GetString("M306___531___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Max allowed time lag to Sicherheit Basic function.
    /// </summary>
    internal static string M306___532___Description {
        get {
            return ResourceManager.GetString("M306___532___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Safety / Safe Power_Safety parameters for PRE defline.
    /// </summary>
    internal static string M306___532___MainGroup {
        get {
            return ResourceManager.GetString("M306___532___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety Basic defline_Max.Verspätungszeit to Sicherheit Basic function.
    /// </summary>
    internal static string M306___532___Name {
        get {
            return ResourceManager.GetString("M306___532___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Velocity deviations which are tolerated by safety function.
    /// </summary>
    internal static string M306___533___Description {
        get {
            return ResourceManager.GetString("M306___533___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control/Safety / Protection For driving1_Safety parameters for PRE defline.
    /// </summary>
    internal static string M306___533___MainGroup {
        get {
            return ResourceManager.GetString("M306___533___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety Basic defline_Standstill Position Window.
    /// </summary>
    internal static string M306___533___Name {
        get {
            return ResourceManager.GetString("M306___533___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Backlash in the gear-box.
    /// </summary>
    internal static string M306___534___Description {
        get {
            return ResourceManager.GetString("M306___534___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Data_Reduction Gear.
    /// </summary>
    internal static string M306___534___MainGroup {
        get {
            return ResourceManager.GetString("M306___534___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Reduce Gear backlash.
    /// </summary>
    internal static string M306___534___Name {
        get {
            return ResourceManager.GetString("M306___534___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Standstill detection window.
    /// </summary>
    internal static string M306___535___Description {
        get {
            return ResourceManager.GetString("M306___535___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motion Supervision_configuration.
    /// </summary>
    internal static string M306___535___MainGroup {
        get {
            return ResourceManager.GetString("M306___535___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Standstill Detection Window.
    /// </summary>
    internal static string M306___535___Name {
        get {
            return ResourceManager.GetString("M306___535___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation of switch-on control.
    /// </summary>
    internal static string M306___9___Description {
        get {
            return ResourceManager.GetString("M306___9___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to General Simulation_Simulation switch-on control.
    /// </summary>
    internal static string M306___9___MainGroup {
        get {
            return ResourceManager.GetString("M306___9___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation via switch-on control.
    /// </summary>
    internal static string M306___9___Name {
        get {
            return ResourceManager.GetString("M306___9___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to General_Safety / Power Safe.
    /// </summary>
    internal static string M310___0____16___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____16___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety General_Effective due to signals.
    /// </summary>
    internal static string M310___0____16___Name {
        get {
            return ResourceManager.GetString("M310___0____16___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to General_Safety / Power Safe.
    /// </summary>
    internal static string M310___0____17___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____17___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety General_Effective due to Fehlerstatus.
    /// </summary>
    internal static string M310___0____17___Name {
        get {
            return ResourceManager.GetString("M310___0____17___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to General_Fail Safe Export / Safety SJ210.
    /// </summary>
    internal static string M310___0____18___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____18___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety General_Emergency stop function.
    /// </summary>
    internal static string M310___0____18___Name {
        get {
            return ResourceManager.GetString("M310___0____18___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to General_Safety / Power Safe.
    /// </summary>
    internal static string M310___0____19___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____19___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety General_Parameter permitted for SS2.
    /// </summary>
    internal static string M310___0____19___Name {
        get {
            return ResourceManager.GetString("M310___0____19___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motion Supervision_configuration.
    /// </summary>
    internal static string M310___0____20___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____20___MainGroup", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Safety General_Number of input signals.
    /// </summary>
    internal static string M310___0____20___Name {
        get {
            return ResourceManager.GetString("M310___0____20___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motion Supervision_configuration.
    /// </summary>
    internal static string M310___0____21___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____21___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety General_Number of output signals.
    /// </summary>
    internal static string M310___0____21___Name {
        get {
            return ResourceManager.GetString("M310___0____21___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Position Controller_configuration.
    /// </summary>
    internal static string M310___0____23___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____23___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety General_significance of a value.
    /// </summary>
    internal static string M310___0____23___Name {
        get {
            return ResourceManager.GetString("M310___0____23___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis-Fault_Safety error configuration.
    /// </summary>
    internal static string M310___0____30___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____30___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety General_Damping grip.
    /// </summary>
    internal static string M310___0____30___Name {
        get {
            return ResourceManager.GetString("M310___0____30___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Communication via CAN bus.
    /// </summary>
    internal static string M310___0____4___MainGroup {
        get {
            return ResourceManager.GetString("M310___0____4___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety General_Directory of signals.
    /// </summary>
    internal static string M310___0____4___Name {
        get {
            return ResourceManager.GetString("M310___0____4___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety error configuration.
    /// </summary>
    internal static string M310___0___Description {
        get {
            return ResourceManager.GetString("M310___0___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis Safety Basic.
    /// </summary>
    internal static string M310___0___MainGroup {
        get {
            return ResourceManager.GetString("M310___0___MainGroup", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Safety basic configuration.
    /// </summary>
    internal static string M310___0___Name {
        get {
            return ResourceManager.GetString("M310___0___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about the defline defaults.
    /// </summary>
    internal static string M310___1100____0___Description {
        get {
            return ResourceManager.GetString("M310___1100____0___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager kann over buszugriff.
    /// </summary>
    internal static string M310___1100____0___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____0___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Baud rate acceptance for the Houptmodul on bus.
    /// </summary>
    internal static string M310___1100____0___Name {
        get {
            return ResourceManager.GetString("M310___1100____0___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Baudraten schedule.
    /// </summary>
    internal static string M310___1100____0___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____0___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about Defline Defaults.
    /// </summary>
    internal static string M310___1100____1___Description {
        get {
            return ResourceManager.GetString("M310___1100____1___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____1___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____1___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Baud rate acceptance for the second control module via bus.
    /// </summary>
    internal static string M310___1100____1___Name {
        get {
            return ResourceManager.GetString("M310___1100____1___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Baudraten schedule.
    /// </summary>
    internal static string M310___1100____1___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____1___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about Defline Defaults.
    /// </summary>
    internal static string M310___1100____11___Description {
        get {
            return ResourceManager.GetString("M310___1100____11___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____11___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____11___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Acceptance of OD index.
    /// </summary>
    internal static string M310___1100____11___Name {
        get {
            return ResourceManager.GetString("M310___1100____11___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Baudraten schedule.
    /// </summary>
    internal static string M310___1100____11___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____11___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Write the standard OD index for all registers.
    /// </summary>
    internal static string M310___1100____12___Description {
        get {
            return ResourceManager.GetString("M310___1100____12___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____12___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____12___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Standard OD index for all corresponding telegram ids.
    /// </summary>
    internal static string M310___1100____12___Name {
        get {
            return ResourceManager.GetString("M310___1100____12___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Baudraten schedule.
    /// </summary>
    internal static string M310___1100____12___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____12___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about the Communications Defaults.
    /// </summary>
    internal static string M310___1100____13___Description {
        get {
            return ResourceManager.GetString("M310___1100____13___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____13___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____13___MainGroup", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Acceptance of projecting Telegrammperioden in milliseconds.
    /// </summary>
    internal static string M310___1100____13___Name {
        get {
            return ResourceManager.GetString("M310___1100____13___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Telegrammperioden schedule.
    /// </summary>
    internal static string M310___1100____13___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____13___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Telegrammperioden for the consumers.
    /// </summary>
    internal static string M310___1100____14___Description {
        get {
            return ResourceManager.GetString("M310___1100____14___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____14___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____14___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Parameterized cycle times for the receivers (FSoE-Monitoring).
    /// </summary>
    internal static string M310___1100____14___Name {
        get {
            return ResourceManager.GetString("M310___1100____14___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Telegrammperioden schedule.
    /// </summary>
    internal static string M310___1100____14___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____14___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about receivers.
    /// </summary>
    internal static string M310___1100____15___Description {
        get {
            return ResourceManager.GetString("M310___1100____15___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____15___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____15___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Configured cycle times for all recipients.
    /// </summary>
    internal static string M310___1100____15___Name {
        get {
            return ResourceManager.GetString("M310___1100____15___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Telegrammperioden schedule.
    /// </summary>
    internal static string M310___1100____15___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____15___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about the Communications Defaults.
    /// </summary>
    internal static string M310___1100____16___Description {
        get {
            return ResourceManager.GetString("M310___1100____16___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____16___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____16___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Conversion factors for calculation of the times for FSoE-Monitoring (timeout).
    /// </summary>
    internal static string M310___1100____16___Name {
        get {
            return ResourceManager.GetString("M310___1100____16___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Symmetric Multiplikator.
    /// </summary>
    internal static string M310___1100____16___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____16___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display system information for confirmation of slave devices.
    /// </summary>
    internal static string M310___1100____17___Description {
        get {
            return ResourceManager.GetString("M310___1100____17___Description", resourceCulture);
        }
    }
     
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis-Fault_Safety error configuration.
    /// </summary>
    internal static string M310___1100____17___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____17___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fault of a connection.
    /// </summary>
    internal static string M310___1100____17___Name {
        get {
            return ResourceManager.GetString("M310___1100____17___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Timeout Multiply Multiplikator.
    /// </summary>
    internal static string M310___1100____17___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____17___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display system information on a CAN timeout.
    /// </summary>
    internal static string M310___1100____18___Description {
        get {
            return ResourceManager.GetString("M310___1100____18___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis-Fault_Safety error configuration.
    /// </summary>
    internal static string M310___1100____18___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____18___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fault of a connection.
    /// </summary>
    internal static string M310___1100____18___Name {
        get {
            return ResourceManager.GetString("M310___1100____18___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Timeout Multiply Multiplikator.
    /// </summary>
    internal static string M310___1100____18___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____18___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about a parameter error.
    /// </summary>
    internal static string M310___1100____19___Description {
        get {
            return ResourceManager.GetString("M310___1100____19___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Axis-Fault_Safety error configuration.
    /// </summary>
    internal static string M310___1100____19___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____19___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fault parameter.
    /// </summary>
    internal static string M310___1100____19___Name {
        get {
            return ResourceManager.GetString("M310___1100____19___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Timeout Multiply Multiplikator.
    /// </summary>
    internal static string M310___1100____19___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____19___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Displaying the system information about the safety base modules.
    /// </summary>
    internal static string M310___1100____2___Description {
        get {
            return ResourceManager.GetString("M310___1100____2___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____2___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____2___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to PDO-Mapping for process data.
    /// </summary>
    internal static string M310___1100____2___Name {
        get {
            return ResourceManager.GetString("M310___1100____2___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to PDO Mapping schedule.
    /// </summary>
    internal static string M310___1100____2___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____2___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Displaying the system information for Defline defaults.
    /// </summary>
    internal static string M310___1100____3___Description {
        get {
            return ResourceManager.GetString("M310___1100____3___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____3___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____3___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Acceptance of PDO-Mapping parameters.
    /// </summary>
    internal static string M310___1100____3___Name {
        get {
            return ResourceManager.GetString("M310___1100____3___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to PDO Mapping schedule.
    /// </summary>
    internal static string M310___1100____3___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____3___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about CAN node-IDs.
    /// </summary>
    internal static string M310___1100____5___Description {
        get {
            return ResourceManager.GetString("M310___1100____5___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____5___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____5___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Acceptance of can node-ids for slaves.
    /// </summary>
    internal static string M310___1100____5___Name {
        get {
            return ResourceManager.GetString("M310___1100____5___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Node-ID's schedule.
    /// </summary>
    internal static string M310___1100____5___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____5___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about the communication events for fieldbus communication.
    /// </summary>
    internal static string M310___1100____6___Description {
        get {
            return ResourceManager.GetString("M310___1100____6___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____6___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____6___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Update communication events.
    /// </summary>
    internal static string M310___1100____6___Name {
        get {
            return ResourceManager.GetString("M310___1100____6___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Communication parameters schedule.
    /// </summary>
    internal static string M310___1100____6___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____6___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Displaying the system information about bus access.
    /// </summary>
    internal static string M310___1100____7___Description {
        get {
            return ResourceManager.GetString("M310___1100____7___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____7___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____7___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Acceptance of CAN communication source.
    /// </summary>
    internal static string M310___1100____7___Name {
        get {
            return ResourceManager.GetString("M310___1100____7___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Communication parameters schedule.
    /// </summary>
    internal static string M310___1100____7___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____7___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display the system information about transfer mode.
    /// </summary>
    internal static string M310___1100____8___Description {
        get {
            return ResourceManager.GetString("M310___1100____8___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____8___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____8___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Selection FSoE-Toggle behaviour or FSoE-Counter.
    /// </summary>
    internal static string M310___1100____8___Name {
        get {
            return ResourceManager.GetString("M310___1100____8___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Communication parameters schedule.
    /// </summary>
    internal static string M310___1100____8___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____8___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display system information on interface status Fail Safe Export.
    /// </summary>
    internal static string M310___1100____9___Description {
        get {
            return ResourceManager.GetString("M310___1100____9___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100____9___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100____9___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Status parameter.
    /// </summary>
    internal static string M310___1100____9___Name {
        get {
            return ResourceManager.GetString("M310___1100____9___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to State schedule.
    /// </summary>
    internal static string M310___1100____9___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100____9___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Displays information about SJ210 teleps.
    /// </summary>
    internal static string M310___1100___Description {
        get {
            return ResourceManager.GetString("M310___1100___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fail Safe Export_Safety_Channelmanager can via bus access.
    /// </summary>
    internal static string M310___1100___MainGroup {
        get {
            return ResourceManager.GetString("M310___1100___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Safety communication configuration.
    /// </summary>
    internal static string M310___1100___Name {
        get {
            return ResourceManager.GetString("M310___1100___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Communication settings.
    /// </summary>
    internal static string M310___1100___SubGroup {
        get {
            return ResourceManager.GetString("M310___1100___SubGroup", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to a function man.
    /// </summary>
    internal static string M310___1101_____0___MainGroup {
        get {
            // The sub-index part of this key uses five underscores, one more than the M310___1100
            // entries. The key must match the resource entry character for character.
            return ResourceManager.GetString("M310___1101_____0___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Observation of the status_cause has affected.
    /// </summary>
    internal static string M310___1101_____0___Name {
        get {
            return ResourceManager.GetString("M310___1101_____0___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Display Safe axes and status signal values.
    /// </summary>
    internal static string M310___1101_____0___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____0___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Quarsi-statphasiger drive with SBC.
    /// </summary>
    internal static string M310___1101_____102___Description {
        get {
            return ResourceManager.GetString("M310___1101_____102___Description", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____102___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____102___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Quasi-static equipped motor with brake.
    /// </summary>
    internal static string M310___1101_____102___Name {
        get {
            return ResourceManager.GetString("M310___1101_____102___Name", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string M310___1101_____102___SubGroup {
        get {
            // Like the other entries with no sample text, this SubGroup may resolve to nothing for
            // a culture. A caller that builds a group path from MainGroup and SubGroup must handle
            // a missing part.
            return ResourceManager.GetString("M310___1101_____102___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to This area simulates the encoder-data from the actuators connected to the axes.</br></br>
    ///This area makes it possible to systematically test the influences of the input function data with slight changes and to eliminate failures of the drives before commissioning.
    /// </summary>
    internal static string M310___1101_____103___Description {
        get {
            // The neutral text of this entry contains markup line breaks. Whatever displays it
            // must interpret or strip that markup, because GetString returns it unchanged.
            return ResourceManager.GetString("M310___1101_____103___Description", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Encoderdata in der Simulation.
    /// </summary>
    internal static string M310___1101_____103___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____103___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Simulation encoder data.
    /// </summary>
    internal static string M310___1101_____103___Name {
        get {
            return ResourceManager.GetString("M310___1101_____103___Name", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string M310___1101_____103___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____103___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to A check of the masterencoder (difference Masterencoder-commanded value or difference Masterencoder-Auxencoder) takes place always, however in the operating modes "Safety Options" and "Safety encoderlos" a check of the masterencoder for cross-similarity only takes place and an evaluation does not take place.
    /// </summary>
    internal static string M310___1101_____104___Description {
        get {
            return ResourceManager.GetString("M310___1101_____104___Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Master Encoderverfahren.
    /// </summary>
    internal static string M310___1101_____104___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____104___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Masterencoder / Verfahren.
    /// </summary>
    internal static string M310___1101_____104___Name {
        get {
            return ResourceManager.GetString("M310___1101_____104___Name", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string M310___1101_____104___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____104___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____105___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____105___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Response time.
    /// </summary>
    internal static string M310___1101_____105___Name {
        get {
            return ResourceManager.GetString("M310___1101_____105___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____105___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____105___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____106___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____106___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to application brake.
    /// </summary>
    internal static string M310___1101_____106___Name {
        get {
            return ResourceManager.GetString("M310___1101_____106___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____106___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____106___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____107___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____107___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Settle-time after activation of the brake.
    /// </summary>
    internal static string M310___1101_____107___Name {
        get {
            return ResourceManager.GetString("M310___1101_____107___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____107___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____107___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____108___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____108___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Ramp Time.
    /// </summary>
    internal static string M310___1101_____108___Name {
        get {
            return ResourceManager.GetString("M310___1101_____108___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____108___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____108___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____109___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____109___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Wait to hold.
    /// </summary>
    internal static string M310___1101_____109___Name {
        get {
            return ResourceManager.GetString("M310___1101_____109___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____109___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____109___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____110___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____110___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to brake contactor time.
    /// </summary>
    internal static string M310___1101_____110___Name {
        get {
            return ResourceManager.GetString("M310___1101_____110___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____110___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____110___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____111___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____111___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to brake release time.
    /// </summary>
    internal static string M310___1101_____111___Name {
        get {
            return ResourceManager.GetString("M310___1101_____111___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____111___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____111___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____112___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____112___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Locking command accuracy.
    /// </summary>
    internal static string M310___1101_____112___Name {
        get {
            return ResourceManager.GetString("M310___1101_____112___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____112___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____112___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Motor Configuration_Brake Configuration.
    /// </summary>
    internal static string M310___1101_____113___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____113___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Open command accuracy.
    /// </summary>
    internal static string M310___1101_____113___Name {
        get {
            return ResourceManager.GetString("M310___1101_____113___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Brake Configuration.
    /// </summary>
    internal static string M310___1101_____113___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____113___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Control System_Brake-Control..
    /// </summary>
    internal static string M310___1101_____150___MainGroup {
        get {
            return ResourceManager.GetString("M310___1101_____150___MainGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Test Normale Machine für Bypassrestkurve.
    /// </summary>
    internal static string M310___1101_____150___Name {
        get {
            return ResourceManager.GetString("M310___1101_____150___Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Bremscontrol.
    /// </summary>
    internal static string M310___1101_____150___SubGroup {
        get {
            return ResourceManager.GetString("M310___1101_____150___SubGroup", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Motion Control_Control System_Brake-Control..
    /// </summary>
    internal static string M310___1101_____151___MainGroup {
        get {
            // Only MainGroup is shown for parameter 151. Its Name and other fields may be absent
            // from resources, and looking them up would then return null.
            return ResourceManager.GetString("M310___1101_____151___MainGroup", resourceCulture);
        }
    }
}
}
