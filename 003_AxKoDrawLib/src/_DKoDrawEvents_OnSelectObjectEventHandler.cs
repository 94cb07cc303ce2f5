namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for an object selection; e carries its id and entity type.
    /// </summary>
    public delegate void _DKoDrawEvents_OnSelectObjectEventHandler(object sender, _DKoDrawEvents_OnSelectObjectEvent e);
}//end of namespace
