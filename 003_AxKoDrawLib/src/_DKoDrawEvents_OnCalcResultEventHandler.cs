namespace AxKoDrawLib
{
    /// <summary>
    /// Handler for a calculation result; e carries its type and result value.
    /// </summary>
    public delegate void _DKoDrawEvents_OnCalcResultEventHandler(object sender, _DKoDrawEvents_OnCalcResultEvent e);
}//end of namespace
