namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for a zoom change; e carries the page id and zoom.
    /// Zoom-change handlers must match this signature; e holds the event's data.
    /// </summary>
    public delegate void _DKoDrawEvents_OnZoomChangedEventHandler(object sender, _DKoDrawEvents_OnZoomChangedEvent e);
}//end of namespace
