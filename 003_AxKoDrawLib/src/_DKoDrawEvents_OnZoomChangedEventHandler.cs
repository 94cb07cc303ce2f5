namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for a zoom change; e carries the page id and zoom.
    /// </summary>
    public delegate void _DKoDrawEvents_OnZoomChangedEventHandler(object sender, _DKoDrawEvents_OnZoomChangedEvent e);
}//end of namespace
