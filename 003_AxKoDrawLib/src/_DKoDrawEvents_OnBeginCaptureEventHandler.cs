namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for the start of a capture; e carries the capture type.
    /// </summary>
    public delegate void _DKoDrawEvents_OnBeginCaptureEventHandler(object sender, _DKoDrawEvents_OnBeginCaptureEvent e);
}//end of namespace
