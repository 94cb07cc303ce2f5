namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for a right button release; e carries point, entity type and isFullScreen.
    /// </summary>
    public delegate void _DKoDrawEvents_OnRButtonUPEventHandler(object sender, _DKoDrawEvents_OnRButtonUPEvent e);
}//end of namespace
