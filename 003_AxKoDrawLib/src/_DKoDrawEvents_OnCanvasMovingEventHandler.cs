namespace AxKoDrawLib
{
    /// <summary>
    /// Handler raised while the canvas moves; e carries the x and y offsets.
    /// </summary>
    public delegate void _DKoDrawEvents_OnCanvasMovingEventHandler(object sender, _DKoDrawEvents_OnCanvasMovingEvent e);
}//end of namespace
