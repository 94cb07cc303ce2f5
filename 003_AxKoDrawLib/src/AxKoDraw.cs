/*
 * Wraps the KoDraw drawing object in a Windows Forms control. The constructor loads KoDraw.dll,
 * takes the first exported type whose Guid attribute equals the class id and that implements
 * KoDrawLib._DKoDraw, and creates it with this control and a new event multicaster as constructor
 * arguments. After that, each Ko method passes its arguments straight to that object. Each
 * internal RaiseOn method hands an event object to the handlers attached to the matching event.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxKoDrawLib
{
    /// <summary>
    /// Host of the KoDraw control. Mono's AxHost cannot create a window, so this is a plain Control
    /// that keeps the AxHost members the program uses (OcxState, ISupportInitialize). The control
    /// object is created from its class id, as COM would, out of KoDraw.dll next to the program;
    /// it draws on this window and fires its events into an AxKoDrawEventMulticaster.
    /// </summary>
    [AxHost.Clsid("{B0C9F0A2-4E1D-4C5B-8F6A-2D7E3A9C1F04}")]
    public class AxKoDraw : Control, ISupportInitialize
    {
        /// <summary>
        /// Set only by the constructor, which throws when it cannot set it, so every Ko method of a
        /// constructed control has an object to call.
        /// </summary>
        private KoDrawLib._DKoDraw ocx;
        /// <summary>
        /// Built with this control before the drawing object, because the object's constructor
        /// receives it.
        /// </summary>
        private AxKoDrawEventMulticaster eventMulticaster;

        public AxKoDraw()
        {
            // Kept without braces because it is compared as plain text with GuidAttribute.Value. A
            // type tagged with the lower-case form of this id still matches under
            // OrdinalIgnoreCase, but one whose attribute string has braces does not.
            string clsid = "B0C9F0A2-4E1D-4C5B-8F6A-2D7E3A9C1F04";
            // LoadFrom throws when KoDraw.dll is missing or cannot be loaded, before any type is
            // searched; the path comes from the base directory, not the current directory.
            Assembly asm = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KoDraw.dll"));
            // Only public types are searched, in the order GetExportedTypes returns them. The
            // first one that passes all three tests is created and the constructor returns.
            foreach (Type t in asm.GetExportedTypes())
            {
                GuidAttribute g = (GuidAttribute)Attribute.GetCustomAttribute(t, typeof(GuidAttribute));
                if (g != null && string.Equals(g.Value, clsid, StringComparison.OrdinalIgnoreCase) && typeof(KoDrawLib._DKoDraw).IsAssignableFrom(t))
                {
                    this.eventMulticaster = new AxKoDrawEventMulticaster(this);
                    // Activator.CreateInstance needs a public constructor of that type accepting
                    // this control and the multicaster, or it throws MissingMethodException. An
                    // exception thrown inside that constructor comes back wrapped in
                    // TargetInvocationException.
                    this.ocx = (KoDrawLib._DKoDraw)Activator.CreateInstance(t, this, this.eventMulticaster);
                    return;
                }
            }
            // Reached only when no exported type passes the tests; the COMException carries the
            // text shown and the given HRESULT, which a caller can test through ErrorCode.
            throw new COMException("Class not registered: {" + clsid + "}", unchecked((int)0x80040154));
        }

        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public event _DKoDrawEvents_OnCreateDemarcateEventHandler OnCreateDemarcate;
        public event _DKoDrawEvents_OnSelectObjectEventHandler OnSelectObject;
        public event _DKoDrawEvents_OnLButtonDownEventHandler OnLButtonDown;
        public event _DKoDrawEvents_OnRButtonUPEventHandler OnRButtonUP;
        public event _DKoDrawEvents_OnCanvasMovingEventHandler OnCanvasMoving;
        public event _DKoDrawEvents_OnAddCalcEntityEventHandler OnAddCalcEntity;
        public event _DKoDrawEvents_OnZoomChangedEventHandler OnZoomChanged;
        public event _DKoDrawEvents_OnTrackPopuMenuEventHandler OnTrackPopuMenu;
        public event _DKoDrawEvents_OnBeginCaptureEventHandler OnBeginCapture;
        public event _DKoDrawEvents_OnFinishedCaptureEventHandler OnFinishedCapture;
        public event _DKoDrawEvents_OnDemarcateChangedEventHandler OnDemarcateChanged;
        public event _DKoDrawEvents_OnCalcResultEventHandler OnCalcResult;
        public event _DKoDrawEvents_OnShowTextEditEventHandler OnShowTextEdit;

        /// <summary>
        /// Each RaiseOn method calls its event's handlers in the order they were attached, passing
        /// on the sender and event object it was given, and does nothing when none are attached.
        /// Handlers run on the calling thread, and an exception from one stops the rest and goes
        /// back to the caller.
        /// </summary>
        internal void RaiseOnOnCreateDemarcate(object sender, _DKoDrawEvents_OnCreateDemarcateEvent e) { if (OnCreateDemarcate != null) OnCreateDemarcate(sender, e); }
        internal void RaiseOnOnSelectObject(object sender, _DKoDrawEvents_OnSelectObjectEvent e) { if (OnSelectObject != null) OnSelectObject(sender, e); }
        internal void RaiseOnOnLButtonDown(object sender, _DKoDrawEvents_OnLButtonDownEvent e) { if (OnLButtonDown != null) OnLButtonDown(sender, e); }
        internal void RaiseOnOnRButtonUP(object sender, _DKoDrawEvents_OnRButtonUPEvent e) { if (OnRButtonUP != null) OnRButtonUP(sender, e); }
        internal void RaiseOnOnCanvasMoving(object sender, _DKoDrawEvents_OnCanvasMovingEvent e) { if (OnCanvasMoving != null) OnCanvasMoving(sender, e); }
        internal void RaiseOnOnAddCalcEntity(object sender, _DKoDrawEvents_OnAddCalcEntityEvent e) { if (OnAddCalcEntity != null) OnAddCalcEntity(sender, e); }
        internal void RaiseOnOnZoomChanged(object sender, _DKoDrawEvents_OnZoomChangedEvent e) { if (OnZoomChanged != null) OnZoomChanged(sender, e); }
        internal void RaiseOnOnTrackPopuMenu(object sender, _DKoDrawEvents_OnTrackPopuMenuEvent e) { if (OnTrackPopuMenu != null) OnTrackPopuMenu(sender, e); }
        internal void RaiseOnOnBeginCapture(object sender, _DKoDrawEvents_OnBeginCaptureEvent e) { if (OnBeginCapture != null) OnBeginCapture(sender, e); }
        internal void RaiseOnOnFinishedCapture(object sender, _DKoDrawEvents_OnFinishedCaptureEvent e) { if (OnFinishedCapture != null) OnFinishedCapture(sender, e); }
        internal void RaiseOnOnDemarcateChanged(object sender, _DKoDrawEvents_OnDemarcateChangedEvent e) { if (OnDemarcateChanged != null) OnDemarcateChanged(sender, e); }
        internal void RaiseOnOnCalcResult(object sender, _DKoDrawEvents_OnCalcResultEvent e) { if (OnCalcResult != null) OnCalcResult(sender, e); }
        internal void RaiseOnOnShowTextEdit(object sender, _DKoDrawEvents_OnShowTextEditEvent e) { if (OnShowTextEdit != null) OnShowTextEdit(sender, e); }

        /// <summary>
        /// Each Ko method forwards its arguments unchanged to the drawing object and returns its
        /// result, with no checks of its own, so ranges and failures are the object's. Being
        /// virtual, each can be overridden to act before or instead of the call.
        /// </summary>
        public virtual void KoInit() { ocx.KoInit(); }
        public virtual void KoNewDocument(string filePath, int zoom) { ocx.KoNewDocument(filePath, zoom); }
        public virtual void KoSaveFile(string filePath, int quality) { ocx.KoSaveFile(filePath, quality); }
        public virtual int KoCheckModify() { return ocx.KoCheckModify(); }
        public virtual void KoSetFunctionMode(int mode) { ocx.KoSetFunctionMode(mode); }
        public virtual void KoSetEntityType(int entityType) { ocx.KoSetEntityType(entityType); }
        public virtual void KoSetParam(int arg, int index, int value) { ocx.KoSetParam(arg, index, value); }
        public virtual void KoGetParam(int arg, int lParam) { ocx.KoGetParam(arg, lParam); }
        public virtual void KoGetFont(int component, int lpLogFont) { ocx.KoGetFont(component, lpLogFont); }
        public virtual void KoSetEarseType(int earseType) { ocx.KoSetEarseType(earseType); }
        public virtual void KoUseTool(int tool) { ocx.KoUseTool(tool); }
        public virtual void KoApplyEffect(int effect, int value1, int value2, int range) { ocx.KoApplyEffect(effect, value1, value2, range); }
        public virtual void KoCanvasZoom(int zoom, int zoomBase) { ocx.KoCanvasZoom(zoom, zoomBase); }
        public virtual void KoCanvasRotate(float degree) { ocx.KoCanvasRotate(degree); }
        public virtual void KoFlip(int direction) { ocx.KoFlip(direction); }
        public virtual void KoCrop(int x, int y, int w, int h) { ocx.KoCrop(x, y, w, h); }
        public virtual void KoCrop2(int x, int y, int w, int h, string filePath) { ocx.KoCrop2(x, y, w, h, filePath); }
        public virtual void KoEntityOperate(int op, int param) { ocx.KoEntityOperate(op, param); }
        public virtual void KoInsert(int insertType, string filePath) { ocx.KoInsert(insertType, filePath); }
        public virtual void KoSetFullScreen(int full) { ocx.KoSetFullScreen(full); }
        public virtual void KoSetLanguageFile(string iniPath) { ocx.KoSetLanguageFile(iniPath); }
        public virtual void KoAddDemarcate(int tagId, int tipId, float measureSize, int p4, int measureUnit, string tagName) { ocx.KoAddDemarcate(tagId, tipId, measureSize, p4, measureUnit, tagName); }
        public virtual void KoSetDemarcate(int id) { ocx.KoSetDemarcate(id); }
        public virtual void KoRemoveDemarcate(int id) { ocx.KoRemoveDemarcate(id); }
        public virtual string KoGetDemarcate() { return ocx.KoGetDemarcate(); }
    }
}//end of namespace
