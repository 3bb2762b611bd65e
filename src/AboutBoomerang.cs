/*
 * A fixed dialog that shows the name, the running assembly's version and a line of description,
 * and closes with its OK button.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Boomerang07
{
    class AboutBoomerang : Form
    {
        public AboutBoomerang()
        {
            Text = "About Boomerang";
            Label about = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            about.Text = "Boomerang\nVersion " + Assembly.GetExecutingAssembly().GetName().Version +
                         "\n\nTakes a message out of your Inbox now and brings it back when you need it.";
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The Fill label goes first in the collection so that WinForms docks it last, after
            // the bottom button has taken its strip; in the other order the label would cover the
            // button.
            Controls.AddRange(new Control[] { about, ok });
            AcceptButton = ok;
            ClientSize = new System.Drawing.Size(360, 160);
        }
    }
}
