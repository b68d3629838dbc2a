using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelveVio.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, as the program runs its forms, and answers
    /// the program's message boxes: each one's text is recorded and it is closed with the next queued
    /// answer (OK or Yes when none is queued).
    /// </summary>
    internal static class Ui
    {
        private static readonly FieldInfo messageText =
            typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly object gate = new object();
        private static Control invoker;

        internal static readonly List<string> Messages = new List<string>();
        internal static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        private static Control Invoker()
        {
            lock (gate)
            {
                if (invoker != null) return invoker;
                var ready = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    var control = new Control();
                    control.CreateControl();
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => AnswerMessageBoxes();
                    timer.Start();
                    invoker = control;
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.Wait();
                return invoker;
            }
        }

        internal static void Run(Action action)
        {
            Exception error = null;
            Invoker().Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        internal static T Run<T>(Func<T> function)
        {
            T result = default(T);
            Run(() => { result = function(); });
            return result;
        }

        /// <summary>Lets the message loop run for a while, so that queued paints and timers happen.</summary>
        internal static void Pump(int milliseconds = 200)
        {
            Thread.Sleep(milliseconds);
            Run(Application.DoEvents);
        }

        /// <summary>Runs an action that opens a modal dialog, then acts on the dialog once it is shown.</summary>
        internal static void WithDialog<TForm>(Action open, Action<TForm> act) where TForm : Form
        {
            bool done = false;
            var timer = Run(() => new System.Windows.Forms.Timer { Interval = 100 });
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is TForm dialog && dialog.Visible && !done)
                    {
                        done = true;
                        timer.Stop();
                        act(dialog);
                        return;
                    }
                }
            };
            Run(timer.Start);
            Run(open);
            Run(timer.Dispose);
            Assert.True(done, typeof(TForm).Name + " was not shown");
        }

        /// <summary>
        /// Answers the next file or colour dialog that shows, from the UI thread: fill sets it, then its OK
        /// button is pressed, again on each tick until the press closes the dialog (a press can come before
        /// the button is ready).
        /// </summary>
        internal static void AnswerNextDialog(Action<CommonDialog> fill)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            Form answered = null;
            timer.Tick += (s, e) =>
            {
                var form = answered ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().DeclaringType == typeof(CommonDialog));
                if (form == null) return;
                if (!form.Visible)
                {
                    timer.Dispose();
                    return;
                }
                answered = form;
                var dialog = (CommonDialog)form.GetType().GetFields(flags).First(f => typeof(CommonDialog).IsAssignableFrom(f.FieldType)).GetValue(form);
                fill(dialog);
                var ok = dialog is ColorDialog ? typeof(ColorDialog).GetField("okButton", flags) : typeof(FileDialog).GetField("openSaveButton", flags);
                ((Button)ok.GetValue(dialog)).PerformClick();
                // Done once the press has closed the dialog; the dialog's form may be shown again later.
                if (form.DialogResult != DialogResult.None) timer.Dispose();
            };
            timer.Start();
        }

        /// <summary>Answers the next open or save dialog with the given file name.</summary>
        internal static void AnswerNextFileDialog(string file)
        {
            AnswerNextDialog(d => ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d)).Text = file);
        }

        /// <summary>The pages a print preview of the document shows: it is printed through a preview controller, as the preview does.</summary>
        internal static PreviewPageInfo[] PreviewPages(PrintDocument document)
        {
            var pages = new PreviewPrintController();
            document.PrintController = pages;
            document.Print();
            return pages.GetPreviewPageInfo();
        }

        private static DialogResult DefaultAnswer(Form box)
        {
            var buttons = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            return buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
        }

        private static void AnswerMessageBoxes()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().DeclaringType != typeof(MessageBox) || !form.Visible) continue;
                Messages.Add((string)messageText.GetValue(form));
                form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DefaultAnswer(form);
                return;
            }
        }
    }
}
