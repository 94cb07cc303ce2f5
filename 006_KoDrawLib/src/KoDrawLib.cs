/*
 * Declares a dispatch-only COM event interface for a drawing component, plus one managed delegate
 * per event with the same parameter list. The interface is only imported here. ComImport with the
 * Guid binds it to an existing COM type. InterfaceIsIDispatch means events arrive through
 * IDispatch::Invoke keyed by DispId rather than through a vtable. The runtime supplies the method
 * bodies, as set by InternalCall and MethodCodeType.Runtime. The delegates are marked not
 * COM-visible so they stay managed-only, each shaped to match one dispatch member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KoDrawLib
{
    [ComImport()]
    [Guid("AD52FE3F-F7F2-45CC-A43E-96EC4A0DEC50")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DKoDrawEvents
    {
        /// <summary>
        /// The COM source passes the DispId to Invoke, and the member is picked by that number, not
        /// by its name or its position. Changing a DispId stops that event from reaching this
        /// member, while reordering the members has no effect. PreserveSig keeps the signature as
        /// declared, with no HRESULT translation.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnCreateDemarcate(int id, int screen_length);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnSelectObject(int id, int entity_type);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnLButtonDown(int x, int y, int nFlags);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnRButtonUP(int x, int y, int nFlags);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnCanvasMoving(int offset_x, int offset_y);
        /// <summary>
        /// The BStr attribute makes sContent arrive as a COM BSTR, which is converted into a
        /// managed string on delivery.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnAddCalcEntity(int id, [MarshalAs(UnmanagedType.BStr)] string sContent);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnZoomChanged(int nPageId, int nZoom);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnTrackPopuMenu(int nEntityId, int nEntityType, int ptx, int pty);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnBeginCapture(int nCaptureType);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnFinishedCapture(int nCaptureType);
        /// <summary>
        /// This member has the same (id, screen_length) shape as OnCreateDemarcate, so DispId 11
        /// versus 1 is the only thing telling the two events apart.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnDemarcateChanged(int id, int screen_length);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of type library export. Each parameter list must
    /// match its interface member exactly so a handler can receive the dispatched arguments
    /// unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnCreateDemarcateEventHandler(int id, int screen_length);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnSelectObjectEventHandler(int id, int entity_type);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnLButtonDownEventHandler(int x, int y, int nFlags);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnRButtonUPEventHandler(int x, int y, int nFlags);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnCanvasMovingEventHandler(int offset_x, int offset_y);

    /// <summary>
    /// The BStr attribute is repeated here so the string marshals the same way if this delegate is
    /// ever passed to native code.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnAddCalcEntityEventHandler(int id, [MarshalAs(UnmanagedType.BStr)] string sContent);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnZoomChangedEventHandler(int nPageId, int nZoom);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnTrackPopuMenuEventHandler(int nEntityId, int nEntityType, int ptx, int pty);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnBeginCaptureEventHandler(int nCaptureType);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnFinishedCaptureEventHandler(int nCaptureType);

    [ComVisible(false)]
    public delegate void _DKoDrawEvents_OnDemarcateChangedEventHandler(int id, int screen_length);
}
