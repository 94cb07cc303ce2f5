// Managed part of the native camera and user32 stand-ins (oDshow.dll, Uvc8M.dll, UvcEx29.dll,
// user32.dll). The real libraries drive Win32 controls by window handle; under Mono the
// WinForms controls are managed, so the stand-ins call these methods (through Mono's embedding
// API) to reach a control from its handle, and to post and send window messages.
// Controls are changed the way the Win32 messages would change them: setting a list selection,
// a slider position or a check mark raises no change event, as CB_SETCURSEL, TBM_SETPOS and
// BM_SETCHECK do not notify the parent.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace NativeUi
{
    public static class Ui
    {
        static readonly Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        const BindingFlags Any = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static MethodInfo XplatMethod(string name)
        {
            return xplat.GetMethod(name, Any, null, new[] { typeof(IntPtr), typeof(Control).Assembly.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null);
        }

        public static int Post(IntPtr hwnd, int msg, IntPtr w, IntPtr l)
        {
            return (bool)XplatMethod("PostMessage").Invoke(null, new object[] { hwnd, msg, w, l }) ? 1 : 0;
        }

        public static IntPtr Send(IntPtr hwnd, int msg, IntPtr w, IntPtr l)
        {
            Control c = Control.FromHandle(hwnd);
            if (c == null) return IntPtr.Zero;
            // The window procedure runs at once on the window's thread, as SendMessage does.
            // WinForms passes application messages (WM_USER and up) on to DefWndProc; Mono's
            // WndProc takes WM_USER + 1 as its own mouse-enter message, so they go there directly.
            object[] args = { Message.Create(hwnd, msg, w, l) };
            MethodInfo wndProc = typeof(Control).GetMethod(msg >= 0x400 ? "DefWndProc" : "WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            OnUi(c, () => wndProc.Invoke(c, args));
            return ((Message)args[0]).Result;
        }

        public static int ShowWindow(IntPtr hwnd, int cmd)
        {
            Form f = Control.FromHandle(hwnd) as Form;
            if (f == null) return 0;
            bool was = f.Visible;
            OnUi(f, () =>
            {
                if (cmd == 0) { f.Hide(); return; }
                f.WindowState = cmd == 3 ? FormWindowState.Maximized : cmd == 2 || cmd == 6 || cmd == 7 ? FormWindowState.Minimized : cmd == 1 || cmd == 9 ? FormWindowState.Normal : f.WindowState;
                f.Show();
            });
            return was ? 1 : 0;
        }

        public static int Activate(IntPtr hwnd)
        {
            Form f = Control.FromHandle(hwnd) as Form;
            if (f == null) return 0;
            OnUi(f, f.Activate);
            return 1;
        }

        // Replaces the items of a combo box by the '\n'-separated list and selects index sel.
        public static void FillCombo(IntPtr hwnd, string items, int sel)
        {
            ComboBox cb = Control.FromHandle(hwnd) as ComboBox;
            if (cb == null) return;
            OnUi(cb, () => Quiet(cb, () =>
            {
                cb.Items.Clear();
                if (items.Length > 0) cb.Items.AddRange(items.Split('\n'));
                cb.SelectedIndex = sel < cb.Items.Count ? sel : -1;
            }, "SelectedIndexChangedEvent", "SelectedValueChangedEvent", "TextChangedEvent"));
        }

        public static string ComboText(IntPtr hwnd)
        {
            ComboBox cb = Control.FromHandle(hwnd) as ComboBox;
            string t = null;
            if (cb != null) OnUi(cb, () => t = cb.SelectedItem != null ? cb.SelectedItem.ToString() : cb.Text);
            return t;
        }

        // Slider range and position, the value in the edit box, the auto flag (1) as check mark.
        public static void SetProp(IntPtr bar, IntPtr edit, IntPtr check, int min, int max, int val, int flags)
        {
            TrackBar tb = Control.FromHandle(bar) as TrackBar;
            if (tb != null && min <= max)
                OnUi(tb, () => Quiet(tb, () =>
                {
                    tb.Minimum = Math.Min(min, tb.Maximum);
                    tb.Maximum = max;
                    tb.Minimum = min;
                    tb.Value = Math.Max(min, Math.Min(max, val));
                }, "ValueChangedEvent"));
            Control e = Control.FromHandle(edit);
            if (e != null) OnUi(e, () => e.Text = val.ToString());
            CheckBox ck = Control.FromHandle(check) as CheckBox;
            if (ck != null) OnUi(ck, () => Quiet(ck, () => ck.Checked = flags == 1, "CheckedChangedEvent", "CheckStateChangedEvent"));
        }

        static void OnUi(Control c, Action a)
        {
            if (c.InvokeRequired) c.Invoke(a); else a();
        }

        // Runs a with the named events of c detached.
        static void Quiet(Control c, Action a, params string[] keys)
        {
            EventHandlerList list = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c, null);
            object[] ks = new object[keys.Length];
            Delegate[] ds = new Delegate[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                for (Type t = c.GetType(); t != null && ks[i] == null; t = t.BaseType)
                {
                    FieldInfo f = t.GetField(keys[i], Any | BindingFlags.DeclaredOnly);
                    if (f != null) ks[i] = f.GetValue(null);
                }
                if (ks[i] == null) continue;
                ds[i] = list[ks[i]];
                list[ks[i]] = null;
            }
            try { a(); }
            finally
            {
                for (int i = 0; i < keys.Length; i++) if (ks[i] != null) list[ks[i]] = ds[i];
            }
        }
    }
}
