using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sunny.UI;

namespace FendaRo.Tests
{
    /// <summary>
    /// Runs window code on its own STA thread (Xvfb gives the display) and answers the windows it
    /// opens: the window on top is handed once to `answer`, on the UI thread by a timer (also
    /// inside a modal dialog's loop). A form that `answer` does not take
    /// (returns false) fails the run and is cancelled. Message boxes are answered yes and kept in Messages.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();

        /// <summary>The drop-downs still alive (Mono keeps every tool strip in ToolStripManager.toolstrips).</summary>
        public static IEnumerable<ToolStripDropDown> DropDowns()
        {
            var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return strips.Select(w => w.Target).OfType<ToolStripDropDown>();
        }

        public static void Run(Action body, Func<Form, bool> answer = null, int seconds = 90)
        {
            Exception error = null;
            var seen = new HashSet<Form>();
            Messages.Clear();
            UIMessageBox.AutoAnswer = m => { lock (Messages) Messages.Add(m); return true; };
            EventHandler tick = (s, e) =>
            {
                // Only the window on top (the last one opened and still shown) is answered.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.IsDisposed && f.TopLevel
                    && !(f.GetType().Assembly == typeof(UIForm).Assembly && !(f is UIForm)));
                if (form == null || !seen.Add(form)) return;
                try
                {
                    if (answer == null || !answer(form))
                    {
                        error = error ?? new InvalidOperationException("unexpected window " + form.GetType().Name + " \"" + form.Text + "\"");
                        form.DialogResult = DialogResult.Cancel;
                        form.Close();
                    }
                }
                catch (Exception ex) { error = error ?? ex; form.Close(); }
            };
            var thread = new Thread(() =>
            {
                // A timer, not Application.Idle: its ticks also wake Mono's loop to see a closed main form.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += tick;
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = error ?? ex; }
                finally
                {
                    timer.Dispose();
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    // Drop-downs keep their window (and double buffer) until disposed: left to the test
                    // domain's unload, Mono's finalizers of those buffers crash the runner.
                    foreach (var strip in DropDowns().ToList()) strip.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(seconds)))
            {
                thread.Abort();
                throw new TimeoutException("the window code did not end; open: " + string.Join(", ", seen.Select(f => f.GetType().Name)));
            }
            UIMessageBox.AutoAnswer = null;
            if (error != null) throw new Exception("window run failed: " + error.Message, error);
        }

        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Calls a (private) method of a control or form as its event does; a handler called
        /// with no arguments gets (null, EventArgs.Empty).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, Any);
            return m.Invoke(target, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>A (private) field of a control or form.</summary>
        public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Any).GetValue(target);

        /// <summary>A click on the control, as the mouse gives it.</summary>
        public static void Click(Control control) => Call(control, "OnClick", EventArgs.Empty);

        /// <summary>The controls of type T under `parent`, depth first.</summary>
        public static IEnumerable<T> FindAll<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (var inner in FindAll<T>(c)) yield return inner;
            }
        }

        /// <summary>The first control of type T named `name` (or any name when null) under `parent`.</summary>
        public static T Find<T>(Control parent, string name = null) where T : Control
            => FindAll<T>(parent).FirstOrDefault(c => name == null || c.Name == name);
    }
}
