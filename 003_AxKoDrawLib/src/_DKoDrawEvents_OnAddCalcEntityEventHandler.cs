/*
 * Handler signature taking the sender and add-calc-entity event data.
 */
namespace AxKoDrawLib
{
    public delegate void _DKoDrawEvents_OnAddCalcEntityEventHandler(object sender, _DKoDrawEvents_OnAddCalcEntityEvent e);
}//end of namespace
