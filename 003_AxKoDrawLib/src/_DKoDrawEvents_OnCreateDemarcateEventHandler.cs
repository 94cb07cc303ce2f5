/*
 * Handler signature taking the sender and create-demarcate event data.
 */
namespace AxKoDrawLib
{
    public delegate void _DKoDrawEvents_OnCreateDemarcateEventHandler(object sender, _DKoDrawEvents_OnCreateDemarcateEvent e);
}//end of namespace
