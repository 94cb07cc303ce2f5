/*
 * Receives callbacks from the drawing control through the KoDrawLib._DKoDrawEvents interface and
 * turns each one into a .NET event on the owning AxKoDraw. Each method packs its arguments into
 * the matching event-data object and hands it to the parent's RaiseOn... method, with the parent
 * as sender. Two interface members are implemented explicitly and pad missing arguments with zero
 * before calling wider public overloads. OnShowTextEdit is the one method that copies handler
 * changes back to the caller through ref parameters.
 */
using System.Runtime.InteropServices;

namespace AxKoDrawLib
{
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated, so COM clients reach this
    /// object only through the interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxKoDrawEventMulticaster : KoDrawLib._DKoDrawEvents
    {
        /// <summary>
        /// The control that receives every forwarded event. It is set once in the constructor and
        /// is not null-checked before use.
        /// </summary>
        AxKoDraw parent;

        public AxKoDrawEventMulticaster(AxKoDraw parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The interface call carries no image size, so width and height go through as 0. For
        /// example, (5, 120) becomes OnCreateDemarcate(5, 120, 0, 0).
        /// </summary>
        void KoDrawLib._DKoDrawEvents.OnCreateDemarcate(int id, int screen_length) { OnCreateDemarcate(id, screen_length, 0, 0); }
        /// <summary>
        /// The interface's third argument, nFlags, lands in the entityType parameter, and
        /// isFullScreen is 0. For example, (10, 20, 3) gives screenX 10, screenY 20, entityType 3
        /// and isFullScreen 0.
        /// </summary>
        void KoDrawLib._DKoDrawEvents.OnRButtonUP(int x, int y, int nFlags) { OnRButtonUP(x, y, nFlags, 0); }

        public virtual void OnCreateDemarcate(int id, int screen_length, int image_w, int image_h)
        {
            AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e = new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent(id, screen_length, image_w, image_h);
            // Passing parent as sender means handlers see the control, not this multicaster. The
            // same holds for every method below.
            parent.RaiseOnOnCreateDemarcate(parent, e);
        }

        public virtual void OnSelectObject(int id, int entity_type)
        {
            AxKoDrawLib._DKoDrawEvents_OnSelectObjectEvent e = new AxKoDrawLib._DKoDrawEvents_OnSelectObjectEvent(id, entity_type);
            parent.RaiseOnOnSelectObject(parent, e);
        }

        public virtual void OnLButtonDown(int x, int y, int nFlags)
        {
            AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e = new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent(x, y, nFlags);
            parent.RaiseOnOnLButtonDown(parent, e);
        }

        public virtual void OnRButtonUP(int screenX, int screenY, int entityType, int isFullScreen)
        {
            AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e = new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent(screenX, screenY, entityType, isFullScreen);
            parent.RaiseOnOnRButtonUP(parent, e);
        }

        public virtual void OnCanvasMoving(int offset_x, int offset_y)
        {
            AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e = new AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent(offset_x, offset_y);
            parent.RaiseOnOnCanvasMoving(parent, e);
        }

        public virtual void OnAddCalcEntity(int id, string sContent)
        {
            AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEvent e = new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEvent(id, sContent);
            parent.RaiseOnOnAddCalcEntity(parent, e);
        }

        public virtual void OnZoomChanged(int nPageId, int nZoom)
        {
            AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e = new AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent(nPageId, nZoom);
            parent.RaiseOnOnZoomChanged(parent, e);
        }

        public virtual void OnTrackPopuMenu(int nEntityId, int nEntityType, int ptx, int pty)
        {
            AxKoDrawLib._DKoDrawEvents_OnTrackPopuMenuEvent e = new AxKoDrawLib._DKoDrawEvents_OnTrackPopuMenuEvent(nEntityId, nEntityType, ptx, pty);
            parent.RaiseOnOnTrackPopuMenu(parent, e);
        }

        public virtual void OnBeginCapture(int nCaptureType)
        {
            AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e = new AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent(nCaptureType);
            parent.RaiseOnOnBeginCapture(parent, e);
        }

        public virtual void OnFinishedCapture(int nCaptureType)
        {
            AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e = new AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent(nCaptureType);
            parent.RaiseOnOnFinishedCapture(parent, e);
        }

        public virtual void OnDemarcateChanged(int id, int screen_length)
        {
            AxKoDrawLib._DKoDrawEvents_OnDemarcateChangedEvent e = new AxKoDrawLib._DKoDrawEvents_OnDemarcateChangedEvent(id, screen_length);
            parent.RaiseOnOnDemarcateChanged(parent, e);
        }

        public virtual void OnCalcResult(int type, int result)
        {
            AxKoDrawLib._DKoDrawEvents_OnCalcResultEvent e = new AxKoDrawLib._DKoDrawEvents_OnCalcResultEvent(type, result);
            parent.RaiseOnOnCalcResult(parent, e);
        }

        /// <summary>
        /// lpNewText and font are seeded into the event object from their current values, so
        /// handlers can read them and replace them.
        /// </summary>
        public virtual void OnShowTextEdit(int x, int y, string orgText, ref string lpNewText, ref int font, int textColor, int bShow)
        {
            AxKoDrawLib._DKoDrawEvents_OnShowTextEditEvent e = new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEvent(x, y, orgText, lpNewText, font, textColor, bShow);
            parent.RaiseOnOnShowTextEdit(parent, e);
            // The copy-back must come after the raise, or changes made by handlers never reach the
            // caller. Only these two values return; x, y, orgText, textColor and bShow are not
            // written back.
            lpNewText = e.lpNewText;
            font = e.font;
        }
    }//end of root class
}//end of namespace
