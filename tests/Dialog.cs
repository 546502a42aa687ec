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
            Exception failure = null;
            EventHandler idle = (sender, e) =>
            {
                if (queue.Count == 0)
                {
                    if (form.Visible)
                        form.Close();
                    return;
                }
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

        public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control =>
            All(root).OfType<T>().First(control => match == null || match(control));

        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
    }
}
