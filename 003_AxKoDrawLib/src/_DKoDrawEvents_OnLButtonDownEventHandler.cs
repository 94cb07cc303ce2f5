namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for a left button press; e carries x, y and nFlags.
    /// </summary>
    public delegate void _DKoDrawEvents_OnLButtonDownEventHandler(object sender, _DKoDrawEvents_OnLButtonDownEvent e);
}//end of namespace
