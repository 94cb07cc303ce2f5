using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxKoDrawLib;
using Veltetec;
using Xunit;

namespace Tests
{
    // The base of the tests' probes that start the main window. Each probe runs in an application
    // domain of its own, where the camera stand-ins' messages reach the form as they do in the program.
    public class FormProbe : MarshalByRefObject
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        protected MainForm form;
        protected AxKoDraw board;

        // The program's settings file, beside the tests as it is beside the exe.
        public static readonly string Setting = Path.Combine(Application.StartupPath, "Setting.ini");

        // Runs a job that writes the settings file, then puts the file back as it was.
        public static T KeepingSettings<T>(Func<T> job)
        {
            byte[] saved = File.ReadAllBytes(Setting);
            try { return job(); }
            finally { File.WriteAllBytes(Setting, saved); }
        }

        // A probe of type T, made in a new application domain.
        public static T Create<T>() where T : FormProbe
        {
            AppDomain domain = AppDomain.CreateDomain(typeof(T).Name, null, AppDomain.CurrentDomain.SetupInformation);
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        protected static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }

        protected T Get<T>(string name) { return (T)Get(form, name); }

        // Calls a method of o's type or of its nearest base that declares it.
        protected static void Call(object o, string name, params object[] args)
        {
            MethodInfo m = null;
            for (Type t = o.GetType(); m == null; t = t.BaseType) m = t.GetMethod(name, Any | BindingFlags.DeclaredOnly);
            m.Invoke(o, args);
        }

        protected void Handler(string name, object sender = null) { Call(form, name, sender, EventArgs.Empty); }

        protected static void Pump(Func<bool> until, int seconds = 20)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !until() && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
        }

        // Shows the main window and waits until it is ready (when asked) and the document list is
        // loaded: it loads on a thread of the form's (started at Load, or when the camera's preview
        // has started) that calls back into the form.
        protected void Show(Func<bool> ready = null)
        {
            form = new MainForm();
            form.Show();
            Func<bool> started = () => (ready == null || ready()) && Get<Thread>("oThread")?.IsAlive == false;
            Pump(started);
            Assert.True(started());
        }

        // Runs a job that opens a message box (MsgBox), answering it with its second button, which
        // reads 确定 (OK) and gives 2.
        protected void Answering(Action job)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                    Call(open.Controls.OfType<Button>().ElementAt(1), "OnClick", EventArgs.Empty);
            };
            timer.Start();
            try { job(); }
            finally { timer.Dispose(); }
        }

        // Runs a job; its failure as text, or null.
        protected string Run(Action job)
        {
            try { job(); return null; }
            catch (Exception e) { return e.ToString(); }
            finally
            {
                // The album's folder watchers go with the form: each holds an inotify instance, and
                // the domains of the tests stay loaded.
                if (form != null) ((Veltetec.oPhotoAlbum2.oListView)Get(form, "olv")).Dispose();
                form?.Dispose();
            }
        }

        // A w x h picture drawn by draw, saved in a PNG file; its path.
        public static string Picture(int w, int h, Action<Graphics> draw)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (Bitmap b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b)) draw(g);
                b.Save(path);
            }
            return path;
        }

        // Opens the picture on the selected board, fitted.
        protected void Open(string picture)
        {
            KoWindow wnds = Get<KoWindow>("wnds");
            board = wnds.KoWindows[wnds.SelectedWindowIndex];
            board.KoNewDocument(picture, -1);
        }

        // The board's picture, saved.
        protected Bitmap Saved()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            board.KoSaveFile(path, 0);
            return new Bitmap(path);
        }
    }
}
