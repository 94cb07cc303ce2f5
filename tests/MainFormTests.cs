using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        public class Probe : FormProbe
        {
            public string StartMainWindow()
            {
                return Run(() =>
                {
                    Show();
                    TabControl tabMain = Get<TabControl>("tabMain");
                    Assert.Equal(new[] { "tabpPreview", "tabpRecord", "tabpDoc" }, tabMain.TabPages.Cast<TabPage>().Select(p => p.Name));
                    Panel pnPosition = Get<Panel>("pnPosition");
                    foreach (string board in new[] { "pnDoc1", "pnDoc2", "pnDoc3", "pnDoc4" })
                        Assert.IsType<AxKoDrawLib.AxKoDraw>(pnPosition.Controls[board]);
                    Assert.True(Get<Control>("pnStdTool2").Visible);
                });
            }
        }

        // Start as Program.Main does: the main window shows its three tabs (preview, record,
        // documents) and the four drawing boards on the document area.
        [Fact]
        public void MainWindowStartsWithItsTabsAndBoards()
        {
            Assert.Null(FormProbe.Create<Probe>().StartMainWindow());
        }
    }
}
