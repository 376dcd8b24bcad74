using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WinUsbDemo.Tests
{
    internal sealed class WindowContext : SynchronizationContext
    {
        readonly Control window;
        public WindowContext(Control window) { this.window = window; }
        public override void Post(SendOrPostCallback d, object state) { window.BeginInvoke(d, state); }
    }

    /// <summary>
    /// Runs the main window on a UI thread of its own against the panel stand-in (PANEL_MODEL),
    /// pumping its messages while a test waits, and answers every message box or dialog it opens:
    /// a message box's text is kept in Messages and it is answered with Answer; another dialog is
    /// handed to OnDialog, or closed.
    /// </summary>
    internal sealed class MainWindow
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public frmMain Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public Action<Form> OnDialog;

        public static void Run(string model, Action<MainWindow> test, IDictionary<string, string> settings = null)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var env = new Dictionary<string, string> { { "PANEL_MODEL", model } };
                foreach (var s in settings ?? new Dictionary<string, string>()) env[s.Key] = s.Value;
                foreach (var s in env) Environment.SetEnvironmentVariable(s.Key, s.Value);
                var w = new MainWindow();
                try
                {
                    // Mono's WindowsFormsSynchronizationContext posts to a control of the first
                    // thread that made one, gone once its test ended: a BackgroundWorker would
                    // then stay IsBusy. The window's own thread gets the posts instead.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    w.Form = new frmMain(new string[0]);
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (o, e) => w.AnswerDialogs();
                    timer.Start();
                    w.Form.Show();
                    SynchronizationContext.SetSynchronizationContext(new WindowContext(w.Form));
                    if (model != "none")
                        w.WaitUntil(() => w.Get<Button>("btCarregar").Enabled, "the panel is found");
                    test(w);
                    timer.Stop();
                }
                catch (Exception e) { failure = e; }
                finally
                {
                    foreach (var s in env) Environment.SetEnvironmentVariable(s.Key, null);
                    if (w.Form != null) w.Form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A window that hangs fails its test and does not keep the test run alive.
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(5))) throw new TimeoutException("The window's thread did not end");
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToArray())
            {
                var text = dialog.GetType().GetField("msgbox_text", Members);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    var button = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.DialogResult == Answer);
                    // Mono's message box buttons carry no DialogResult: their clicks set the box's.
                    if (button != null) button.PerformClick(); else dialog.DialogResult = Answer;
                }
                else if (OnDialog != null) OnDialog(dialog);
                else dialog.Close();
            }
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in Controls(c)) yield return child;
            }
        }

        /// <summary>
        /// Answers Mono's open or save file dialog with path.
        /// </summary>
        public static Action<Form> ChooseFile(string path)
        {
            return form =>
            {
                var name = Controls(form).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                var ok = Controls(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save");
                if (name == null || ok == null) { form.Close(); return; }
                name.Text = path;
                ok.PerformClick();
            };
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return Controls(parent).OfType<T>().First(c => c.Name == name);
        }

        public T Get<T>(string field)
        {
            return (T)typeof(frmMain).GetField(field, Members).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            var m = typeof(frmMain).GetMethods(Members).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(Form, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>
        /// Clicks a control or menu item through the events the program wired to it.
        /// </summary>
        public void Click(string field)
        {
            var item = typeof(frmMain).GetField(field, Members).GetValue(Form);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            // A link label raises LinkClicked from the mouse, not from OnClick.
            else if (item is LinkLabel) typeof(LinkLabel).GetMethod("OnLinkClicked", Members).Invoke(item, new object[] { new LinkLabelLinkClickedEventArgs(((LinkLabel)item).Links[0]) });
            else typeof(Control).GetMethod("OnClick", Members).Invoke(item, new object[] { EventArgs.Empty });
        }

        public void Pump(int milliseconds)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void WaitUntil(Func<bool> condition, string what, int seconds = 60)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("Timed out waiting until " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
