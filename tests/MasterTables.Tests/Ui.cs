using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolvoRio.StdLib.AccessRight;
using SolvoRio.StdLib.MasterTables;
using Xunit;

namespace MasterTables.Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread and lets a test use them as a user does:
    /// open screens from the main window, click buttons, fill fields and answer dialogs.
    /// </summary>
    public static class Ui
    {
        private static Control invoker;

        private static Control Invoker
        {
            get
            {
                if (invoker != null) return invoker;
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    invoker = new Control();
                    invoker.CreateControl();
                    ready.Set();
                    Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
                return invoker;
            }
        }

        public static T Do<T>(Func<T> func)
        {
            return (T)Invoker.Invoke(func);
        }

        public static void Do(Action action)
        {
            Invoker.Invoke(action);
        }

        private static int running;
        private static Exception failure;

        /// <summary>Starts an action that may open a modal dialog, without waiting for it.</summary>
        public static void Start(Action action)
        {
            Interlocked.Increment(ref running);
            Invoker.BeginInvoke((Action)(() =>
            {
                try { action(); }
                catch (Exception ex) { failure = ex; }
                finally { Interlocked.Decrement(ref running); }
            }));
        }

        /// <summary>Waits until every started action has finished, and rethrows what one threw.</summary>
        public static void Idle()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (running > 0 && watch.ElapsedMilliseconds < 20000) Thread.Sleep(20);
            Exception ex = failure;
            failure = null;
            if (ex != null) throw new InvalidOperationException("A started action failed", ex);
            if (running > 0) throw new TimeoutException("A started action still waits, probably on a dialog");
        }

        /// <summary>Opens the main window and, through its button, one screen.</summary>
        public static T Open<T>(string mainButton) where T : Form
        {
            Form main = Do(() => { frmMain m = new frmMain(); m.Show(); return (Form)m; });
            Click(main, mainButton);
            return (T)WaitForm(f => f is T);
        }

        public static Form WaitForm(Func<Form, bool> match)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 20000)
            {
                Form form = Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)));
                if (form != null) return form;
                Thread.Sleep(50);
            }
            throw new TimeoutException("No such window opened");
        }

        /// <summary>
        /// Waits for the dialog with this caption, answers it and gives back its message text. The
        /// dialog must belong to the UI thread, as the windows it stands over do.
        /// </summary>
        public static string Answer(string caption, DialogResult result)
        {
            Form dialog = WaitForm(f => f.Text == caption);
            bool offThread = Do(() => dialog.InvokeRequired);
            string message = Do(() =>
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                dialog.DialogResult = result;
                return text == null ? "" : (string)text.GetValue(dialog);
            });
            Assert.False(offThread, "The dialog \"" + caption.Trim() + "\" is shown off the UI thread");
            return message;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return Do(() => (T)root.Controls.Find(name, true).Single());
        }

        public static void Click(Control root, string name)
        {
            Control target = Clickable(root, name);
            Do(() => PerformClick(target));
        }

        /// <summary>Clicks a button or picture whose action opens a modal dialog.</summary>
        public static void StartClick(Control root, string name)
        {
            Control target = Clickable(root, name);
            Start(() => PerformClick(target));
        }

        /// <summary>
        /// Refuses a screen's New, Edit, Delete and Print rights before it is shown, as its caller
        /// does, shows it with this grid row chosen, then checks that each button answers "Access Denied!".
        /// </summary>
        public static void ClickEachRefusedAction(Form form, AccessRights rights, string row)
        {
            Do(() => { rights.Access = 1; rights.New = 0; rights.Edit = 0; rights.Delete = 0; rights.Print = 0; form.Show(); });
            SelectRow(form, "dbGrid", row);
            foreach (string action in new[] { "New", "Edit", "Delete", "Print" })
            {
                StartClick(form, action == "Delete" ? "btnDel" : "btn" + action);
                Assert.Equal("Access Denied!", Answer(action + " Action", DialogResult.OK));
                Idle();
            }
        }

        /// <summary>Finds a control to click, which a user can do only while it is enabled.</summary>
        private static Control Clickable(Control root, string name)
        {
            Control target = Find<Control>(root, name);
            Assert.True(Do(() => target.Enabled), name + " is disabled, so a user cannot click it");
            return target;
        }

        private static void PerformClick(Control target)
        {
            if (target is Button) ((Button)target).PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { EventArgs.Empty });
        }

        public static void SetText(Control root, string name, string text)
        {
            Control control = Find<Control>(root, name);
            Do(() => control.Text = text);
        }

        public static string GetText(Control root, string name)
        {
            Control control = Find<Control>(root, name);
            return Do(() => control.Text);
        }

        /// <summary>The rows the grid shows, each as its cells' shown texts joined by "|".</summary>
        public static string[] GridRows(Control root, string grid)
        {
            DataGridView view = (DataGridView)Find<Control>(root, grid).Controls[0];
            return Do(() => view.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => Convert.ToString(c.FormattedValue))))
                .ToArray());
        }

        /// <summary>Clicks the first grid row that shows this text in one of its cells.</summary>
        public static void SelectRow(Control root, string grid, string text)
        {
            DataGridView view = (DataGridView)Find<Control>(root, grid).Controls[0];
            Do(() =>
            {
                DataGridViewCell cell = view.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                    .First(c => c.Visible && Convert.ToString(c.FormattedValue) == text);
                view.CurrentCell = cell;
            });
        }

        /// <summary>Picks, in the open lookup dialog, the row showing this text, confirms it and gives the dialog back.</summary>
        public static Form Lookup(string text)
        {
            Form lookup = WaitForm(f => f is SolvoRio.StdRef.InterUtility.frmLookup);
            DataGridView list = Find<DataGridView>(lookup, "dgvLookup");
            Do(() => list.CurrentCell = list.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .First(c => Convert.ToString(c.FormattedValue) == text));
            Click(lookup, "btnOK");
            Idle();
            return lookup;
        }

        /// <summary>Presses Print, and gives back the header of the print preview it opens.</summary>
        public static string PrintPreview(Form form)
        {
            StartClick(form, "btnPrint");
            PrintPreviewDialog preview = (PrintPreviewDialog)WaitForm(f => f is PrintPreviewDialog);
            string header = Do(() => preview.Document.DocumentName);
            Do(() => preview.Close());
            Idle();
            return header;
        }

        /// <summary>Closes every window the test left open.</summary>
        public static void CloseAll()
        {
            running = 0;
            failure = null;
            Do(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            });
        }
    }
}
