/*
 * Test helper for a WinForms tool: Run copies the stubs/game tree found by Root into a new temp
 * folder, points GlobalInfo.PathCurr at it, then runs the test on its own STA thread. A 30 ms
 * timer on that thread calls Answer, which reads private fields by reflection to close modal
 * dialogs and records message texts in Messages. Tests set Reply, FilePath or OnDialog before a
 * dialog opens, and use Show, Click and Control to drive forms. Test parallelization is off for
 * the assembly, as GlobalInfo.PathCurr is shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 七日杀工具集;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolkitTests
{
    /// <summary>
    /// Runs a test on its own UI thread against a fresh copy of the stand-in game folder, and
    /// answers every modal dialog the tool opens the way a user would: message boxes with
    /// Reply, the file dialog by typing FilePath and pressing its open button, and the tool's own
    /// dialogs through OnDialog.
    /// </summary>
    public class Ui
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Reply = DialogResult.Yes;
        public string FilePath;
        public Action<Form> OnDialog;
        public string Game;

        public static Ui Run(Action<Ui> test)
        {
            var ui = new Ui();
            // A new GUID per run gives each test its own folder, so files changed by one test
            // never reach another.
            ui.Game = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(Root(), "stubs", "game"), ui.Game);
            // Set before the thread starts, so the tool works on the copy, not the stubs tree.
            GlobalInfo.PathCurr = ui.Game;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // Created on the test thread, so Tick fires only while that thread pumps messages,
                // such as inside a modal ShowDialog or Application.DoEvents.
                var timer = new System.Windows.Forms.Timer { Interval = 30 };
                timer.Tick += (s, e) => ui.Answer();
                timer.Start();
                try { test(ui); }
                catch (Exception ex) { failure = ex; }
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            });
            // WinForms and the file dialog need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Rethrown on the caller's thread, with the original exception kept as the inner
            // exception.
            if (failure != null) throw new Exception(failure.Message, failure);
            return ui;
        }

        private bool answering;

        private void Answer()
        {
            // A reply can start another modal loop that ticks the timer again; this guard stops
            // re-entry.
            if (answering) return;
            answering = true;
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Hidden or modeless forms are not waiting for an answer and are skipped.
                    if (!f.Visible || !f.Modal) continue;
                    string type = f.GetType().Name;
                    if (type == "MessageBoxForm")
                    {
                        Messages.Add((string)Field(f, "msgbox_text"));
                        f.DialogResult = Reply;
                    }
                    else if (type == "DialogForm")
                    {
                        // The file dialog's form holds its FileDialog in owner; typing FilePath
                        // into the name box and clicking open acts like a user's choice.
                        var dialog = (FileDialog)Field(f, "owner");
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = FilePath;
                        ((Button)Field(dialog, "openSaveButton")).PerformClick();
                    }
                    else if (OnDialog != null)
                    {
                        OnDialog(f);
                    }
                }
            }
            finally { answering = false; }
        }

        /// <summary>Shows a form and lets its Load and Shown events run.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            // Twenty rounds of DoEvents with 10 ms sleeps, about 200 ms, let Load and Shown run.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(10); }
            return form;
        }

        /// <summary>Calls one of a form's event handlers, as its button or box does.</summary>
        public static void Click(object form, string handler)
        {
            // A null sender is passed; a misspelled handler name makes GetMethod return null, so
            // Invoke throws.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        public static object Field(object o, string name)
        {
            // Walks up base types because GetField does not return private fields declared in a
            // base class.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Control<T>(object form, string name) { return (T)Field(form, name); }

        public string Config(string file) { return Path.Combine(Game, "Data", "Config", file); }

        public static string Root()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "game"))) dir = dir.Parent;
            return dir.FullName;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (var d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }
}
