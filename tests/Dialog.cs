using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VisionSystem.ExternTool10014_HK.Tests
{
    /// <summary>
    /// Shows a form modally, as the host does, and plays the user's part from Application.Idle.
    /// </summary>
    static class Dialog
    {
        /// <summary>
        /// Runs one step at each idle moment, in order; a step may open a modal dialog that the next
        /// step answers. The form is closed when the steps are done or one fails.
        /// </summary>
        public static DialogResult Show(Form form, params Action[] steps)
        {
            Queue<Action> queue = new Queue<Action>(steps);
            Stack<int> running = new Stack<int>();
            Exception failure = null;
            EventHandler idle = (sender, e) =>
            {
                // The next step waits while a dialog that has its result is closing, and while the
                // running step has not returned from the dialog it opened.
                int openForms = Application.OpenForms.Count;
                if (Application.OpenForms.Cast<Form>().Any(open => open.DialogResult != DialogResult.None)
                    || (running.Count > 0 && openForms <= running.Peek()))
                    return;
                if (queue.Count == 0)
                {
                    if (form.Visible)
                        form.Close();
                    return;
                }
                running.Push(openForms);
                try
                {
                    queue.Dequeue()();
                }
                catch (Exception exception)
                {
                    failure = exception;
                    queue.Clear();
                    foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                        open.Close();
                }
                finally
                {
                    running.Pop();
                }
            };
            Application.Idle += idle;
            try
            {
                DialogResult result = form.ShowDialog();
                if (failure != null)
                    throw new Exception("A step failed", failure);
                return result;
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        /// <summary>
        /// The dialog that opened over the others, found by the name of its type.
        /// </summary>
        public static Form Top(string typeName) =>
            Application.OpenForms.Cast<Form>().Last(open => open.GetType().Name == typeName);

        public static void Click(Form form, string item) =>
            form.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripMenuItem>()
                .SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(entry => entry.Text == item).PerformClick();

        public static void Save(Form form) => Find<Button>(form, button => button.Text == "Save").PerformClick();

        public static ToolStripItem Status(Form form) => form.Controls.OfType<StatusStrip>().Single().Items[0];

        public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control =>
            All(root).OfType<T>().First(control => match == null || match(control));

        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
    }
}
