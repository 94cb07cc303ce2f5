namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for a context menu request; e carries entity id, type and point.
    /// OnTrackPopuMenu handlers need exactly this signature, taking the raising object and its event
    /// data.
    /// </summary>
    public delegate void _DKoDrawEvents_OnTrackPopuMenuEventHandler(object sender, _DKoDrawEvents_OnTrackPopuMenuEvent e);
}//end of namespace
