/*
 * Defines one plain data class per KoDraw event, each with public fields and a constructor that
 * stores each argument in its field. There are no checks, so null strings and zero or negative
 * values are kept as given. Because the fields are public and writable, any handler can change an
 * object, and whoever reads it after the handlers sees the change.
 */
namespace AxKoDrawLib
{
    /// <summary>
    /// Event objects of the KoDraw control, one per event, built by AxKoDrawEventMulticaster.
    /// </summary>
    public class _DKoDrawEvents_OnCreateDemarcateEvent
    {
        public int id, screen_length, image_w, image_h;
        public _DKoDrawEvents_OnCreateDemarcateEvent(int id, int screen_length, int image_w, int image_h) { this.id = id; this.screen_length = screen_length; this.image_w = image_w; this.image_h = image_h; }
    }

    public class _DKoDrawEvents_OnSelectObjectEvent
    {
        public int id, entity_type;
        public _DKoDrawEvents_OnSelectObjectEvent(int id, int entity_type) { this.id = id; this.entity_type = entity_type; }
    }

    public class _DKoDrawEvents_OnLButtonDownEvent
    {
        public int x, y, nFlags;
        public _DKoDrawEvents_OnLButtonDownEvent(int x, int y, int nFlags) { this.x = x; this.y = y; this.nFlags = nFlags; }
    }

    /// <summary>
    /// x and y are screen coordinates.
    /// </summary>
    public class _DKoDrawEvents_OnRButtonUPEvent
    {
        public int x, y, entityType, isFullScreen;
        /// <summary>
        /// The parameters are named screenX and screenY but stored in x and y; this is the only
        /// class here whose parameter and field names differ.
        /// </summary>
        public _DKoDrawEvents_OnRButtonUPEvent(int screenX, int screenY, int entityType, int isFullScreen) { this.x = screenX; this.y = screenY; this.entityType = entityType; this.isFullScreen = isFullScreen; }
    }

    public class _DKoDrawEvents_OnCanvasMovingEvent
    {
        public int offset_x, offset_y;
        public _DKoDrawEvents_OnCanvasMovingEvent(int offset_x, int offset_y) { this.offset_x = offset_x; this.offset_y = offset_y; }
    }

    public class _DKoDrawEvents_OnAddCalcEntityEvent
    {
        public int id;
        public string sContent;
        public _DKoDrawEvents_OnAddCalcEntityEvent(int id, string sContent) { this.id = id; this.sContent = sContent; }
    }

    public class _DKoDrawEvents_OnZoomChangedEvent
    {
        public int nPageId, nZoom;
        public _DKoDrawEvents_OnZoomChangedEvent(int nPageId, int nZoom) { this.nPageId = nPageId; this.nZoom = nZoom; }
    }

    public class _DKoDrawEvents_OnTrackPopuMenuEvent
    {
        public int nEntityId, nEntityType, ptx, pty;
        public _DKoDrawEvents_OnTrackPopuMenuEvent(int nEntityId, int nEntityType, int ptx, int pty) { this.nEntityId = nEntityId; this.nEntityType = nEntityType; this.ptx = ptx; this.pty = pty; }
    }

    public class _DKoDrawEvents_OnBeginCaptureEvent
    {
        public int nCaptureType;
        public _DKoDrawEvents_OnBeginCaptureEvent(int nCaptureType) { this.nCaptureType = nCaptureType; }
    }

    public class _DKoDrawEvents_OnFinishedCaptureEvent
    {
        public int nCaptureType;
        public _DKoDrawEvents_OnFinishedCaptureEvent(int nCaptureType) { this.nCaptureType = nCaptureType; }
    }

    public class _DKoDrawEvents_OnDemarcateChangedEvent
    {
        /// <summary>
        /// Has no image_w or image_h; among these classes, those arrive only with the
        /// OnCreateDemarcate event object.
        /// </summary>
        public int id, screen_length;
        public _DKoDrawEvents_OnDemarcateChangedEvent(int id, int screen_length) { this.id = id; this.screen_length = screen_length; }
    }

    public class _DKoDrawEvents_OnCalcResultEvent
    {
        public int type, result;
        public _DKoDrawEvents_OnCalcResultEvent(int type, int result) { this.type = type; this.result = result; }
    }

    /// <summary>
    /// lpNewText and font are copied back to the control after the handlers ran.
    /// </summary>
    public class _DKoDrawEvents_OnShowTextEditEvent
    {
        public int x, y, font, textColor, bShow;
        public string orgText, lpNewText;
        /// <summary>
        /// The parameter order differs from the field order: the two strings come third and fourth,
        /// between y and font. A caller therefore passes x, y, orgText, lpNewText, font, textColor,
        /// bShow.
        /// </summary>
        public _DKoDrawEvents_OnShowTextEditEvent(int x, int y, string orgText, string lpNewText, int font, int textColor, int bShow) { this.x = x; this.y = y; this.orgText = orgText; this.lpNewText = lpNewText; this.font = font; this.textColor = textColor; this.bShow = bShow; }
    }
}//end of namespace
