/*
 * Handler signature taking the sender and finished-capture event data.
 */
namespace AxKoDrawLib
{
    public delegate void _DKoDrawEvents_OnFinishedCaptureEventHandler(object sender, _DKoDrawEvents_OnFinishedCaptureEvent e);
}//end of namespace
