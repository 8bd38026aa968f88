// Test helpers: open a form as the MES shell does, reach its controls, click its toolbar tools,
// answer its modal dialogs, and wait for the query thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Mes.ClientFrameWork;
using Infragistics.Win.UltraWinGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Balance.Tests
{
    static class FormDriver
    {
        /// <summary>
        /// Loads the form type from the assembly that holds FrmConsWeightTrain; passing true makes
        /// an unknown form name throw at once instead of yielding null. The key is assigned before
        /// Show, and the tests expect its effect right after Open, since "menu@8" gives the
        /// read-only layout. The Pump afterwards lets the load and layout messages run before the
        /// test touches any control.
        /// </summary>
        public static FrmBase Open(string formName, string key = "menu@1")
        {
            Type type = typeof(Core.Weldatia.Balance.FrmConsWeightTrain).Assembly.GetType("Core.Weldatia.Balance." + formName, true);
            FrmBase form = (FrmBase)Activator.CreateInstance(type);
            form.Key = key;
            form.Show();
            Pump();
            return form;
        }

        public static T Get<T>(this Form form, string field)
        {
            // Reads a private instance field by name. Only fields declared on the form's own
            // runtime type are found, so a missing name throws NullReferenceException and a wrong
            // T throws InvalidCastException.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static UltraGrid Grid(this Form form)
        {
            return form.Get<UltraGrid>("ultraGrid1");
        }

        /// <summary>The grid's rows as dictionaries of the given columns.</summary>
        public static List<string> Column(this Form form, string key)
        {
            // Gives one string per top-level grid row for the column key. Convert.ToString turns a
            // null cell into an empty string, so blank cells compare as "".
            UltraGrid grid = form.Grid();
            List<string> values = new List<string>();
            for (int i = 0; i < grid.Rows.Count; i++)
                values.Add(Convert.ToString(grid.Rows[i].Cells[key].Value));
            return values;
        }

        public static void Call(this Form form, string method, params object[] args)
        {
            // Invokes a private handler or helper directly. args must match the method's
            // parameters, and an exception inside the form arrives wrapped in
            // TargetInvocationException.
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>Clicks the toolbar button of the tool key, as a user would.</summary>
        public static void ClickTool(this Form form, string toolKey)
        {
            // Toolbar tools are looked up as Buttons whose Name is the tool key, and First throws
            // when no such button exists. The assertion makes a hidden or disabled tool fail the
            // test instead of being clicked.
            Button button = All(form).OfType<Button>().First(b => b.Name == toolKey);
            Assert.True(button.Visible && button.Enabled, toolKey + " is not clickable");
            button.PerformClick();
            Pump();
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each parent before its children and leaving
        /// out the starting control itself.
        /// </summary>
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>Runs action while a timer answers the modal dialogs it opens: a file dialog gets
        /// the file name fileName and is confirmed, a message box is closed; returns the texts shown.</summary>
        public static List<string> Answering(Action action, string fileName = null)
        {
            List<string> shown = new List<string>();
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop
            // that action enters, about every 200 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // The modal forms are copied with ToList before any is closed, because closing a
                // form changes Application.OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // A dialog carrying a msgbox_text field is treated as a message box: its text
                    // is recorded and it is closed.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        shown.Add((string)text.GetValue(dialog));
                        dialog.Close();
                        continue;
                    }
                    // Any other modal dialog counts as a file dialog only if it has an editable
                    // drop-down combo box and an accept button. Without a fileName such a dialog
                    // stays open.
                    ComboBox name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button accept = dialog.AcceptButton as Button;
                    if (fileName != null && name != null && accept != null)
                    {
                        shown.Add(dialog.Text);
                        name.Text = fileName;
                        accept.PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Pump();
            }
            finally
            {
                // Stopping the timer in finally keeps it from answering dialogs raised by later
                // steps of the test, even when action throws.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        public static void Pump(int milliseconds = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                // DoEvents processes queued UI messages. The short sleep keeps the loop from
                // spinning a core while it waits.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void WaitFor(Func<bool> done)
        {
            // Polls done about every 50 ms for up to 30 seconds. The assertion calls done once
            // more, so a condition met on the last pump still passes.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
                Pump(50);
            Assert.True(done(), "timed out");
        }
    }
}
