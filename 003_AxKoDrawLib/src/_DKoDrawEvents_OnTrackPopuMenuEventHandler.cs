namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for a context menu request; e carries entity id, type and point.
    /// </summary>
    public delegate void _DKoDrawEvents_OnTrackPopuMenuEventHandler(object sender, _DKoDrawEvents_OnTrackPopuMenuEvent e);
}//end of namespace
