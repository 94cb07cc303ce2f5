using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltetec;
using Veltetec.oComponent2;
using Xunit;

namespace Tests
{
    public class CameraTests
    {
        // Each start runs in an application domain of its own, as a start of the program would.
        public class Probe : FormProbe
        {
            static string Ini(string key)
            {
                return oLang.oReadStringFromIni("DefaultSetting", key, Setting);
            }

            // Answers the program's dialogs as a user would, from a timer that runs in their modal
            // loops: a message box by its first button (the text it showed is kept), the settings
            // dialog by choosing the connection on its first visit and pressing Apply, then closing it.
            string shown;
            bool applied;
            Timer Answer(bool wireless)
            {
                Timer t = new Timer { Interval = 100 };
                t.Tick += delegate
                {
                    Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                    Form box = open.LastOrDefault(f => !(f is MainForm) && !(f is AdSetForm) && f.Visible);
                    AdSetForm set = open.OfType<AdSetForm>().FirstOrDefault();
                    if (box != null)
                    {
                        shown = box.Controls.OfType<Label>().First().Text;
                        box.Controls.OfType<Button>().First(b => b.Visible).PerformClick();
                    }
                    else if (set != null && !applied)
                    {
                        applied = true;
                        (wireless ? set.rbConnectWirelessDevice : set.rbConnectWiredDevice).Checked = true;
                        set.BeginInvoke((Action)set.btAdSetApply.PerformClick);   // its message box runs in the loop
                    }
                    else if (set != null && shown != null) set.Close();
                };
                t.Start();
                return t;
            }

            void Start()
            {
                Environment.CurrentDirectory = Application.StartupPath;   // run.sh starts the program there
                Show(() => Get<bool>("bFinisedPreview"));   // until the preview has started too
            }

            static string Message(int index) { return oLang.oReadLangFromIni("MessageBox", index.ToString()).Split('/')[4]; }

            // Exposure through the program's handlers: auto off, +2, -1, a slider move and auto on
            // each reach the camera (read through the program's getter), and the slider follows
            // the auto exposure the detector reports.
            public string Exposure()
            {
                return Run(() =>
                {
                    Start();
                    CheckBox ckExp = Get<CheckBox>("ckExp");
                    TrackBar tbExp = Get<TrackBar>("tbExp");
                    int val = 0, flags = 0;
                    ckExp.Checked = false;
                    int start = tbExp.Value;
                    Handler("oButton3_Click", null); Handler("oButton3_Click", null); Handler("oButton4_Click", null);
                    UvcEx29.Ex29_GetExpValue(ref val, ref flags);
                    Assert.Equal(new[] { start + 1, oDshow.PROP_MANUAL }, new[] { val, flags });
                    tbExp.Value = 20;
                    Handler("tbExp_Scroll", tbExp);
                    UvcEx29.Ex29_GetExpValue(ref val, ref flags);
                    Assert.Equal(20, val);
                    ckExp.Checked = true;
                    Pump(() => tbExp.Value != 20);
                    UvcEx29.Ex29_GetExpValue(ref val, ref flags);
                    Assert.Equal(oDshow.PROP_AUTO, flags);
                    Assert.NotEqual(20, val);
                    Assert.Equal(val, tbExp.Value);
                });
            }

            // Live zoom in and mirror change the camera's zoom and roll to what the program holds.
            public string ZoomAndMirror()
            {
                return Run(() =>
                {
                    Start();
                    int zoom = 0, roll = 0, flags = 0;
                    Handler("btZoomIn_Click", null);
                    Handler("btMirror_Click", null);
                    oDshow.oDshow_GetCurVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Saturation, ref zoom, ref flags);
                    oDshow.oDshow_GetCurVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Hue, ref roll, ref flags);
                    Assert.Equal(new[] { 1, 1 }, new[] { oDshow.Cam.Zoom.CurVal, oDshow.Cam.Roll.CurVal });
                    Assert.Equal(new[] { 1, 1 }, new[] { zoom, roll });
                });
            }

            // Settings > connection > Apply, as the settings menu opens the dialog: writes boolWifi
            // and shows message 34.
            public string ApplyConnection(bool wireless)
            {
                Timer t = null;
                try
                {
                    if (form == null) Start();
                    shown = null; applied = false;
                    t = Answer(wireless);
                    Handler("mnSetting_Click", null);
                    Assert.Equal(wireless ? "true" : "false", Ini("boolWifi"));
                    Assert.Equal(Message(34), shown);
                    return null;
                }
                catch (Exception e) { return e.ToString(); }
                finally
                {
                    t?.Dispose();
                    t = Answer(false);   // closing asks to confirm; it releases the camera and
                    form.Close();        // unregisters the wireless one: the next start is a restart
                    t.Dispose();
                    form.Dispose();
                }
            }

            // The start in wireless mode: message 29 answered for the camera registers its filter,
            // opens it and shows the wireless layout, where a snapshot is written.
            public string StartWireless()
            {
                Timer t = Answer(false);
                applied = true;
                try
                {
                    Start();
                    t.Dispose();
                    Assert.Equal(Message(29), shown);
                    Assert.Equal(new[] { "tabpPreview", "tabpDoc" }, Get<TabControl>("tabMain").TabPages.Cast<TabPage>().Select(p => p.Name));
                    Handler("btSnap_Click", null);
                    Pump(() => File.Exists(Get<string>("Temp")));
                    Assert.True(File.Exists(Get<string>("Temp")));
                    File.Delete(Get<string>("Temp"));
                    return null;
                }
                catch (Exception e)
                {
                    if (form != null) Get<System.Timers.Timer>("StartSuccess").Enabled = false;   // it would end the process
                    return e.ToString();
                }
                finally { t.Dispose(); }
            }
        }

        static Probe Domain() { return FormProbe.Create<Probe>(); }

        [Fact]
        public void ExposureReachesTheCameraAndTheSliderFollowsTheDetector()
        {
            Assert.Null(Domain().Exposure());
        }

        [Fact]
        public void LiveZoomAndMirrorReachTheCamera()
        {
            Assert.Null(Domain().ZoomAndMirror());
        }

        // Wireless > Apply, a restart in wireless mode with a snapshot, then wired > Apply back.
        [Fact]
        public void WirelessConnectionAppliesAndStartsTheWirelessCamera()
        {
            FormProbe.KeepingSettings(() =>
            {
                Assert.Null(Domain().ApplyConnection(true));
                Probe wireless = Domain();
                Assert.Null(wireless.StartWireless());
                Assert.Null(wireless.ApplyConnection(false));
                return 0;
            });
        }
    }
}
