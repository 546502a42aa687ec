// Stands in for the host vision program's dialog that picks a registered model image.
using System.Windows.Forms;

namespace VisionSystem.ModelImageManager
{
    public class ModelImageSelect : Form
    {
        private readonly ListBox listBoxNames = new ListBox { Dock = DockStyle.Fill };

        public ModelImageSelect(string current)
        {
            Text = "Select Model Image";
            listBoxNames.Items.AddRange(ModelImageManager.Instance.Names);
            listBoxNames.SelectedItem = current;
            Button buttonOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            buttonOK.Click += (sender, e) => RetModel = listBoxNames.SelectedItem as string ?? "";
            Controls.Add(listBoxNames);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
        }

        /// <summary>
        /// The name chosen with OK; "" when none is chosen.
        /// </summary>
        public string RetModel { get; private set; } = "";
    }
}
