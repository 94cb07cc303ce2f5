using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Veltetec;
using Veltetec.oComponent2;
using Xunit;

namespace Tests
{
    public class LangTests
    {
        // Runs in an application domain of its own, as MainFormTests does.
        public class Probe : MarshalByRefObject
        {
            static object Field(MainForm form, string name)
            {
                return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            }

            public string SwitchToGerman()
            {
                string setting = Path.Combine(Application.StartupPath, "Setting.ini");
                byte[] saved = File.ReadAllBytes(setting);
                MainForm form = new MainForm();
                try
                {
                    form.Show();
                    // Waits for the document list's loader thread, which calls back into the form.
                    DateTime end = DateTime.Now.AddSeconds(20);
                    System.Threading.Thread loader;
                    while (((loader = (System.Threading.Thread)Field(form, "oThread")) == null || loader.IsAlive) && DateTime.Now < end)
                        Application.DoEvents();
                    typeof(MainForm).GetMethod("tsmnDeutsch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal("Scannen", ((TabPage)Field(form, "tabpPreview")).Text.Trim());
                    Assert.Equal("Foto aufnehmen", ((oButton)Field(form, "btSnap")).ToolTipText);
                    // The measuring tool's name, which the result window reads from the same key.
                    Assert.Equal("Linie", ((oCheckButton)Field(form, "btCalcLine")).ToolTipText);
                    Assert.Equal("Alle Dateien", ((ComboBox)Field(form, "cbFileTypeFilter")).Items[0]);
                    Assert.StartsWith("Arial/null/OK/Abbrechen/", oLang.oReadLangFromIni("MessageBox", "24"));
                    // Kept for the next start.
                    Assert.Equal("0x0407.ini", oLang.oReadStringFromIni("Micro Cam", "Language", setting));
                    return null;
                }
                catch (Exception e) { return e.ToString(); }
                finally { form.Dispose(); File.WriteAllBytes(setting, saved); }
            }
        }

        // Gear menu > language > Deutsch relabels the main window in German and keeps the choice.
        [Fact]
        public void GermanRelabelsTheMainWindow()
        {
            AppDomain domain = AppDomain.CreateDomain("Lang", null, AppDomain.CurrentDomain.SetupInformation);
            Probe probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
            Assert.Null(probe.SwitchToGerman());
        }
    }
}
