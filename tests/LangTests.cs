using System.Windows.Forms;
using Veltetec.oComponent2;
using Xunit;

namespace Tests
{
    public class LangTests
    {
        public class Probe : FormProbe
        {
            public string SwitchToGerman()
            {
                return KeepingSettings(() => Run(() =>
                {
                    Show();
                    Handler("tsmnDeutsch_Click");
                    Assert.Equal("Scannen", Get<TabPage>("tabpPreview").Text.Trim());
                    Assert.Equal("Foto aufnehmen", Get<oButton>("btSnap").ToolTipText);
                    // The measuring tool's name, which the result window reads from the same key.
                    Assert.Equal("Linie", Get<oCheckButton>("btCalcLine").ToolTipText);
                    Assert.Equal("Alle Dateien", Get<ComboBox>("cbFileTypeFilter").Items[0]);
                    Assert.StartsWith("Arial/null/OK/Abbrechen/", oLang.oReadLangFromIni("MessageBox", "24"));
                    // Kept for the next start.
                    Assert.Equal("0x0407.ini", oLang.oReadStringFromIni("Micro Cam", "Language", Setting));
                }));
            }
        }

        // Gear menu > language > Deutsch relabels the main window in German and keeps the choice.
        [Fact]
        public void GermanRelabelsTheMainWindow()
        {
            Assert.Null(FormProbe.Create<Probe>().SwitchToGerman());
        }
    }
}
