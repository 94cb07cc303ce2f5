using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Veltetec;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        // Runs in an application domain of its own, where the camera stand-ins' messages reach
        // the form as they do in the program.
        public class Probe : MarshalByRefObject
        {
            static T Field<T>(MainForm form, string name)
            {
                return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            }

            public string StartMainWindow()
            {
                MainForm form = new MainForm();
                try
                {
                    form.Show();
                    // The document list loads on a thread of the form's (started at Load, or when the
                    // camera's preview has started) that calls back into the form.
                    DateTime end = DateTime.Now.AddSeconds(20);
                    System.Threading.Thread loader;
                    while (((loader = Field<System.Threading.Thread>(form, "oThread")) == null || loader.IsAlive) && DateTime.Now < end)
                        Application.DoEvents();
                    Assert.False(loader == null || loader.IsAlive);
                    TabControl tabMain = Field<TabControl>(form, "tabMain");
                    Assert.Equal(new[] { "tabpPreview", "tabpRecord", "tabpDoc" }, tabMain.TabPages.Cast<TabPage>().Select(p => p.Name));
                    Panel pnPosition = Field<Panel>(form, "pnPosition");
                    foreach (string board in new[] { "pnDoc1", "pnDoc2", "pnDoc3", "pnDoc4" })
                        Assert.IsType<AxKoDrawLib.AxKoDraw>(pnPosition.Controls[board]);
                    Assert.True(Field<Control>(form, "pnStdTool2").Visible);
                    return null;
                }
                catch (Exception e) { return e.ToString(); }
                finally { form.Dispose(); }
            }
        }

        // Start as Program.Main does: the main window shows its three tabs (preview, record,
        // documents) and the four drawing boards on the document area.
        [Fact]
        public void MainWindowStartsWithItsTabsAndBoards()
        {
            AppDomain domain = AppDomain.CreateDomain("MainForm", null, AppDomain.CurrentDomain.SetupInformation);
            Probe probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
            Assert.Null(probe.StartMainWindow());
        }
    }
}
