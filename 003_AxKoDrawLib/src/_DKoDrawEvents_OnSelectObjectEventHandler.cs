namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for an object selection; e carries its id and entity type.
    /// Handlers attached to OnSelectObject must match this signature; sender is the raising object and
    /// e carries the event data.
    /// </summary>
    public delegate void _DKoDrawEvents_OnSelectObjectEventHandler(object sender, _DKoDrawEvents_OnSelectObjectEvent e);
}//end of namespace
