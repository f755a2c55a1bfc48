/*
 * Declares the managed side of a COM IntelliSense service. The host registers an editor window
 * handle together with an IJetIntelliSenseTarget and asks the service to show a list at a screen
 * position. The service calls back on that target to fetch the window's current text and line
 * height, to report events as JlNotifications values, and to hand over completed text.
 * UnregisterTarget takes only the handle value.
 */
namespace Interop.JETINTELLISENSELib
{
    /// <summary>
    /// The scope GUID and name let the runtime treat this enum as the same type as any equivalent
    /// declaration carrying that pair. The numbers must match the COM side, because Notify carries
    /// only the underlying integer.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("7F9947A3-83C7-42DA-BAA8-07A167DF1B2B", "Interop.JETINTELLISENSELib.JlNotifications")]
    public enum JlNotifications {
        jlNotificationShortcutListMembers = 0,
        jlNotificationShortcutParameterInfo = 1,
        jlNotificationListDotPressed = 2,
        jlNotificationListCharDeleted = 3,
        jlNotificationListCaretPosChanged = 4,
        jlNotificationTipCommaPressed = 5,
        jlNotificationTipOpeningParenthesisPressed = 6,
        jlNotificationTipClosingParenthesisPressed = 7,
        jlNotificationTipCharDeleted = 8,
        jlNotificationTipCaretPosChanged = 9
    }

    /// <summary>
    /// With ComImport and this GUID, casting a COM object to the interface performs a
    /// QueryInterface for that ID. Early-bound calls go through vtable slots in declaration order,
    /// so reordering members changes which COM method is called.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("ED73FF51-B96F-4F19-B797-14E64161C290")]
    public interface IJetIntelliSense {
        /// <summary>
        /// The target is marshalled as a COM interface, so a managed implementation is wrapped in a
        /// COM-callable wrapper, and the service calls back through that wrapper. The window handle
        /// travels as a 64-bit long.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RegisterTarget([global::System.Runtime.InteropServices.InAttribute()] long lhWnd, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Interop.JETINTELLISENSELib.IJetIntelliSenseTarget pIJetIntelliSenseTarget);

        /// <summary>
        /// Only the handle value crosses the boundary; no target reference is passed when
        /// unregistering.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnregisterTarget([global::System.Runtime.InteropServices.InAttribute()] long lhWnd);

        /// <summary>
        /// The coordinates are 32-bit ints and the text goes as a BSTR. Callers that omit
        /// bShowAlways pass true.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(37)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ListShow([global::System.Runtime.InteropServices.InAttribute()] int lPosX, [global::System.Runtime.InteropServices.InAttribute()] int lPosY, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText, [global::System.Runtime.InteropServices.InAttribute()] bool bShowAlways = true);

        /// <summary>
        /// SpecialName marks the setter-style name. Besides the new flag, every call must supply a
        /// second int argument, p1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(80)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        void set_EnableThreadID([global::System.Runtime.InteropServices.InAttribute()] bool newVal, int p1);
    }

    /// <summary>
    /// The host implements this interface and hands it to RegisterTarget. Here the COM service is
    /// the caller and managed code answers.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("F96726C5-ED8C-4FE8-BE54-598A1EA061AF")]
    public interface IJetIntelliSenseTarget {
        /// <summary>
        /// Because the ref string is marked both In and Out, the implementation receives the
        /// current contents as a BSTR. Whatever it assigns to bstrText is marshalled back to the
        /// service.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCurrentText([global::System.Runtime.InteropServices.InAttribute()] long lhWnd, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrText);

        /// <summary>
        /// The implementation reports the height by assigning plEditLineHeight, which is copied
        /// back as a 32-bit int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEditLineHeight([global::System.Runtime.InteropServices.InAttribute()] long lhWnd, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int plEditLineHeight);

        /// <summary>
        /// jlNotification arrives as one of the ten JlNotifications values. The parameter can also
        /// hold any other integer the service sends, because C# enums are not range checked.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Notify([global::System.Runtime.InteropServices.InAttribute()] long lhWnd, [global::System.Runtime.InteropServices.InAttribute()] global::Interop.JETINTELLISENSELib.JlNotifications jlNotification);

        /// <summary>
        /// Both strings are input-only BSTRs converted to managed strings. Nothing is passed back
        /// to the service through this call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TextCompleted([global::System.Runtime.InteropServices.InAttribute()] long lhWnd, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrOrgText, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrIntelliSenseText);
    }

    /// <summary>
    /// The IntelliSense service object as the type library's coclass names it; the host hands it to
    /// HardwareManagerClient.SetIntellisense.
    /// </summary>
    public interface JetIntelliSense : IJetIntelliSense {
    }
}
