/*
 * A form that edits the return options held in Settings.Default: whether returned messages are
 * marked unread and flagged, and which folder they return to. The controls and the two folder IDs
 * are loaded from the settings when the form is built. The choose button changes only fields of
 * the form, and OK alone writes and saves all four values.
 */
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using Boomerang07.Properties;

namespace Boomerang07
{
    // How returned messages come back, and to which folder. Nothing is kept until OK.
    class SettingsForm : Form
    {
        private CheckBox markUnread = new CheckBox { Text = "Mark returned messages unread", AutoSize = true, Checked = Settings.Default.MarkUnread };
        private CheckBox flagMessage = new CheckBox { Text = "Flag returned messages", AutoSize = true, Checked = Settings.Default.FlagMessage };
        /// <summary>
        /// GetReturnFolder gives the Inbox while no folder has been chosen, so the label always
        /// names a folder.
        /// </summary>
        private Label folderName = new Label { AutoSize = true, Text = "Return messages to: " + Utility.GetReturnFolder().Name };
        /// <summary>
        /// The folder is held as its entry ID and store ID, the pair that GetFolderFromID needs to
        /// find it again.
        /// </summary>
        private string folderEID = Settings.Default.ReturnFolderEID;
        private string folderSID = Settings.Default.ReturnFolderSID;

        public SettingsForm()
        {
            Text = "Boomerang Settings";
            Button choose = new Button { Text = "Choose folder...", AutoSize = true };
            choose.Click += delegate
            {
                Outlook.MAPIFolder folder = Globals.ThisAddIn.Application.Session.PickFolder();
                // PickFolder gives null on cancel; the folder chosen before is then kept.
                if (folder != null)
                {
                    folderEID = folder.EntryID;
                    folderSID = folder.StoreID;
                    folderName.Text = "Return messages to: " + folder.Name;
                }
            };
            Button ok = new Button { Text = "OK" };
            // All four values are written together and saved, so a folder change and the check
            // boxes never reach the settings apart from each other.
            ok.Click += delegate
            {
                Settings.Default.MarkUnread = markUnread.Checked;
                Settings.Default.FlagMessage = flagMessage.Checked;
                Settings.Default.ReturnFolderEID = folderEID;
                Settings.Default.ReturnFolderSID = folderSID;
                Settings.Default.Save();
                // Neither OK nor Cancel sets a DialogResult; the only trace of OK is in
                // Settings.Default.
                Close();
            };
            Button cancel = new Button { Text = "Cancel" };
            cancel.Click += delegate { Close(); };
            // TopDown stacks the options, the folder line and the buttons in one column.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { markUnread, flagMessage, folderName, choose, ok, cancel });
            Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
