    using System.Windows.Forms;
    using Microsoft.Win32;

namespace AxKoDrawLib
{
/// <summary>
/// OnTrackPopuMenu handlers need exactly this signature, taking the raising object and its event
/// data.
/// </summary>
public delegate void _DKoDrawEvents_OnTrackPopuMenuEventHandler(object sender, _DKoDrawEvents_OnTrackPopuMenuEvent e);
}
