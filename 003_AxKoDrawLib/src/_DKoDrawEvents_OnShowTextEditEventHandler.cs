namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for text editing; changes to e.lpNewText and e.font are passed back.
    /// </summary>
    public delegate void _DKoDrawEvents_OnShowTextEditEventHandler(object sender, _DKoDrawEvents_OnShowTextEditEvent e);
}//end of namespace
