/*
 * Declares the managed view of a COM axis object. Its settings are exposed as properties: names
 * and module data, bus addresses and numbers, simulation and motion flags, and unit and
 * specification figures. Every property has both a getter and a setter, and each accessor has no
 * managed body; the call is dispatched through runtime COM interop to the object behind the
 * reference. Strings cross as BSTRs, numbers as 32-bit integers, flags as booleans and the bus
 * choice as JsAxisInterfaceTypes. The type identifier attributes let the runtime treat this
 * interface and the enum as the same types as matching declarations elsewhere that share their
 * GUID or scope and name.
 */
namespace JSXlib
{
    /// <summary>
    /// With ComImport and the GUID below, casting a COM object to IJSAxis performs a QueryInterface
    /// for that ID. Early-bound calls go through vtable slots in declaration order, so reordering,
    /// inserting or removing properties changes which COM accessor each call reaches.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    [global::System.Runtime.InteropServices.GuidAttribute("D1BB0A3D-E682-42AB-A7FC-9C7DB17FB0A0")]
    public interface IJSAxis {
        /// <summary>
        /// The getter and setter share DispId 0. IDispatch tells them apart by the invoke flags
        /// (property get or put), not by the id, and the same holds for every other property here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // For the returned BSTR, the marshaler copies the text into a new System.String and
            // releases the native string, so callers never handle BSTR memory themselves.
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter's argument is In-only. A BSTR is built from the managed string for the
            // duration of the call and nothing is copied back. A null string is passed as a null
            // BSTR, not as an empty one.
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// Type is a plain string with the same BSTR handling as Name, but its id is not 0, so it
        /// is never the default member. Late-bound callers that cached this id rely on it, so ids
        /// must keep matching the COM object rather than being renumbered.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Type {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// Module is text and is separate from the integer ModuleNumber further down. Setting one
        /// does nothing to the other on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        string Module {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// Version is exchanged as a string. No numeric comparison or parsing happens in this
        /// declaration, so callers compare or convert it themselves.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        string Version {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// InitFile is only a string here. Nothing in the declaration opens, resolves or checks a
        /// file; any path handling happens on the COM side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        string InitFile {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// MotionType is text rather than an enum, so any string can be written. Acceptance or
        /// rejection is decided by the COM object when the setter runs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        string MotionType {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// Modulo is typed as a string even though a number might be expected. Numeric values must
        /// be formatted to text before setting and parsed after getting, and the interface performs
        /// no range or format check.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        string Modulo {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// Direction is also plain text, not a flag or an enum. A caller comparing it must match
        /// the exact string the COM object returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        string Direction {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// The enum crosses the boundary as its underlying 32-bit integer. Because C# casts are not
        /// range checked, a value other than 0 or 1 can still be assigned and will reach the COM
        /// object unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        global::JSXlib.JsAxisInterfaceTypes InterfaceType {
            // The getter carries no MarshalAs, because the default integer marshalling for an enum
            // fits the COM property type.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// The address is carried as a string. No parsing into an IP address type or format check
        /// happens on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        string IPAddress {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// BoardNumber and the three numbers after it are signed 32-bit ints. Negative or zero
        /// values pass through the setter without any managed check.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        int BoardNumber {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// SlaveNumber follows the same integer handling; its range is enforced, if at all, by the
        /// COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        int SlaveNumber {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// ModuleNumber is the integer counterpart to the string Module property; the two are
        /// distinct members with distinct ids.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        int ModuleNumber {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// ObjectNumber is another signed 32-bit integer with no managed validation.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        int ObjectNumber {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// The bool carries no MarshalAs. In COM interface methods the default form for
        /// System.Boolean is VARIANT_BOOL, where true is -1 and false is 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        bool Simulation {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// UnitPosition and the unit properties after it are integers, so fractional values cannot
        /// be carried. A caller holding a double must round or scale it before setting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        int UnitPosition {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// UnitSpeed uses the same integer form; values are truncated or rounded by the caller, not
        /// here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        int UnitSpeed {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// UnitAcceleration is a 32-bit int like the other unit properties.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        int UnitAcceleration {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// UnitJerk completes the integer unit group; it overflows at the Int32 limits in caller
        /// arithmetic, not in the interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        int UnitJerk {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// SpeedSpec is an integer separate from UnitSpeed. The two are independent properties with
        /// their own ids, and writing one does not update the other here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        int SpeedSpec {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// AccelerationSpec likewise stands apart from UnitAcceleration, with its own id and
        /// integer type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        int AccelerationSpec {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// MotionControl is a second flag alongside Simulation and uses the same default
        /// VARIANT_BOOL marshalling.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        bool MotionControl {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }

        /// <summary>
        /// EthernetType is a raw int, not JsAxisInterfaceTypes. It is a separate setting from
        /// InterfaceType, and any integer can be written to it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743852)]
        int EthernetType {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743852)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743852)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set; }
    }

    /// <summary>
    /// The scope GUID and identifier let the runtime treat this enum as equivalent to any
    /// declaration carrying the same pair, so values can flow between assemblies that each declare
    /// it.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("F8267C10-8ACC-49FA-8D3A-A6EEAA699657", "JSXlib.JsAxisInterfaceTypes")]
    public enum JsAxisInterfaceTypes {
        /// <summary>
        /// The numbers must equal those the COM object uses, because InterfaceType transfers only
        /// the integer.
        /// </summary>
        jsAxisInterfaceEthernet = 0,
        /// <summary>
        /// Only two members are declared; any other integer read back from InterfaceType still
        /// converts to this enum without error.
        /// </summary>
        jsAxisInterfaceSystembus = 1
    }
}
