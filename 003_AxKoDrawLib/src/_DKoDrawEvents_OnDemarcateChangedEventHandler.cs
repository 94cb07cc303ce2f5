/*
 * Handler signature taking the sender and demarcate-changed event data.
 */
namespace AxKoDrawLib
{
    public delegate void _DKoDrawEvents_OnDemarcateChangedEventHandler(object sender, _DKoDrawEvents_OnDemarcateChangedEvent e);
}//end of namespace
