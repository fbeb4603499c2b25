/*
 * Runs a test body on a new STA thread and answers, in queue order, each modal form that thread
 * opens. A WinForms timer on that thread polls every 100 ms for the topmost visible modal and
 * hands it to the next answer step through BeginInvoke, so answers that open further modals are
 * still served. Message boxes are recorded once each into the shared static list. When the thread
 * ends, Run rethrows the body's exception first, otherwise the first answer failure, and then
 * fails if answers were left over. Answer builds those steps: each checks the form's type, then
 * closes it by setting DialogResult or by clicking file dialog buttons read through reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Veldadex.Main.Tests
{
    /// Runs a test body on its own STA UI thread and answers the modal windows it opens, in order.
    public static class Modals
    {
        /// <summary>
        /// Field adds DeclaredOnly to these flags, so each lookup sees only the fields that one
        /// type declares, public or not.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// Every MessageBox seen during the last Run, as "caption|text".
        public static readonly List<string> MessageBoxes = new List<string>();

        /// <summary>
        /// Blocks the caller until the body returns or 60 seconds pass; a test lists its answers in
        /// the order its dialogs will appear.
        /// </summary>
        public static void Run(Action body, params Action<Form>[] answers)
        {
            // The list is static, so clearing it here leaves only this run's boxes in it.
            MessageBoxes.Clear();
            var steps = new Queue<Action<Form>>(answers);
            var errors = new List<Exception>();
            var busy = new HashSet<Form>();              // forms whose answer is still running
            var seen = new HashSet<Form>();              // message boxes already recorded
            // The body runs on this thread, so any modal loop it starts blocks only this thread,
            // never the caller.
            var thread = new Thread(() =>
            {
                // A WinForms timer ticks through the message loop of the thread that made it, and
                // modal loops pump it too, so ticks go on while ShowDialog blocks the body.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form top = TopModal();
                    // A form whose DialogResult is set is already closing, and a busy form has its
                    // step running; skipping both stops a second step being dequeued for the same
                    // form.
                    if (top == null || busy.Contains(top) || top.DialogResult != DialogResult.None) return;
                    // seen.Add is false for a box already recorded, so each box lands in the list
                    // once.
                    if (IsMessageBox(top) && seen.Add(top)) MessageBoxes.Add(top.Text + "|" + MessageBoxText(top));
                    // With the queue empty, the step that throws is recorded as an error and
                    // cancels the form, so the body can go on rather than hang on an unanswered
                    // dialog.
                    Action<Form> step = steps.Count > 0 ? steps.Dequeue()
                        : f => throw new InvalidOperationException("Unexpected modal: " + Describe(f));
                    busy.Add(top);
                    // BeginInvoke: the Tick returns at once, so the timer keeps ticking inside nested modals.
                    top.BeginInvoke((MethodInvoker)(() =>
                    {
                        // A failing step is kept and its form cancelled, so ShowDialog returns and
                        // Run can report the failure afterwards.
                        try { step(top); }
                        catch (Exception ex) { errors.Add(ex); if (!top.IsDisposed) top.DialogResult = DialogResult.Cancel; }
                        finally { busy.Remove(top); }
                    }));
                };
                timer.Start();
                // Inserting at index 0 makes the body's own exception the one Run rethrows, ahead
                // of any answer errors.
                try { body(); }
                catch (Exception ex) { errors.Insert(0, ex); }
                finally { timer.Stop(); timer.Dispose(); }
            });
            // WinForms dialogs need their UI thread in a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A body still blocked after 60 seconds fails the test here.
            if (!thread.Join(TimeSpan.FromSeconds(60))) throw new TimeoutException("Modals.Run: body did not finish");
            // Capture keeps the original stack trace when rethrowing on the caller's thread.
            if (errors.Count > 0) ExceptionDispatchInfo.Capture(errors[0]).Throw();
            // Leftover answers mean a dialog the test expected never appeared.
            if (steps.Count > 0) throw new InvalidOperationException(steps.Count + " answer(s) not used");
        }

        /// <summary>
        /// Walks OpenForms from newest to oldest. With the main window, a DataDeal dialog and a
        /// MessageBox over it open, the MessageBox is returned.
        /// </summary>
        static Form TopModal()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form f = Application.OpenForms[i];
                if (f.Modal && f.Visible && !f.IsDisposed && !f.InvokeRequired) return f;   // only this UI thread's modals
            }
            return null;
        }

        /// <summary>
        /// Matched by full type name, since the type is nested and not public.
        /// </summary>
        internal static bool IsMessageBox(Form f) => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm";
        internal static string MessageBoxText(Form f) => (string)Field(f, "msgbox_text");
        /// <summary>
        /// Throws MissingFieldException naming the runtime type when no type in the chain declares
        /// the field.
        /// </summary>
        internal static object Field(object o, string name)     // private fields live on the declaring base type
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var fi = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().FullName, name);
        }
        /// <summary>
        /// Returns the FileDialog component behind a common dialog's form, and null for any other
        /// form, so callers report a type mismatch.
        /// </summary>
        internal static FileDialog FileDialogOf(Form f) =>
            f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" ? Field(f, "owner") as FileDialog : null;
        /// <summary>
        /// Text for the unexpected-modal error, with the message added when the form is a
        /// MessageBox.
        /// </summary>
        static string Describe(Form f) => f.GetType().Name + " '" + f.Text + "'" + (IsMessageBox(f) ? ": " + MessageBoxText(f) : "");
    }

    /// Answer steps for Modals.Run. Each gets the topmost modal form and must close it (or start something that will).
    public static class Answer
    {
        /// <summary>
        /// A null textContains skips the text check; otherwise the text must contain it as an
        /// ordinal substring.
        /// </summary>
        public static Action<Form> MessageBox(DialogResult button, string textContains = null) => f =>
        {
            if (!Modals.IsMessageBox(f)) throw new InvalidOperationException("Expected a MessageBox, got " + f.GetType().Name + " '" + f.Text + "'");
            string text = Modals.MessageBoxText(f);
            if (textContains != null && !text.Contains(textContains))
                throw new InvalidOperationException("MessageBox text '" + text + "' does not contain '" + textContains + "'");
            f.DialogResult = button;                     // MessageBoxForm.RunDialog returns Form.DialogResult
        };

        /// <summary>
        /// The step fails when the form is not a T; act itself must close the form.
        /// </summary>
        public static Action<Form> Form<T>(Action<T> act) where T : Form => f =>
        {
            if (!(f is T t)) throw new InvalidOperationException("Expected " + typeof(T).Name + ", got " + f.GetType().Name + " '" + f.Text + "'");
            act(t);
        };

        public static Action<Form> OpenFile(string path) => FileDialog<OpenFileDialog>(path);
        public static Action<Form> SaveFile(string path) => FileDialog<SaveFileDialog>(path);
        /// <summary>
        /// Uses the FileDialog base type, so it cancels an open or a save dialog alike.
        /// </summary>
        public static Action<Form> CancelFile() => FileDialog<FileDialog>(null);

        /// <summary>
        /// A null path clicks cancel; otherwise the path is typed into the file name box and the
        /// open/save button is clicked.
        /// </summary>
        static Action<Form> FileDialog<T>(string path) where T : FileDialog => f =>
        {
            var dlg = Modals.FileDialogOf(f) as T;
            if (dlg == null) throw new InvalidOperationException("Expected " + typeof(T).Name + ", got " + f.GetType().Name + " '" + f.Text + "'");
            if (path == null) { Click(dlg, "cancelButton"); return; }
            ((ComboBox)Modals.Field(dlg, "fileNameComboBox")).Text = path;
            Click(dlg, "openSaveButton");                // runs Mono's own checks (overwrite / file-exists prompts)
        };

        /// <summary>
        /// PerformClick runs the button's Click handlers as a user's click would.
        /// </summary>
        static void Click(FileDialog dlg, string button) => ((Button)Modals.Field(dlg, button)).PerformClick();
    }
}
