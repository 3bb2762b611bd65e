/*
 * A modal dialog that lists every date and time Extractor.Find reads in a mail item's subject and
 * body, with the first one preselected. After OK, theDateTime gives the moment of the selected
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EventExtractor;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Boomerang07
{
    // Offers the dates and times that the message's subject and body name.
    class MagicDatePicker : Form
    {
        private ListBox dates = new ListBox { Dock = DockStyle.Fill };

        public MagicDatePicker(Outlook.MailItem item)
        {
            Text = "Boomerang by magic";
            // String concatenation turns a null subject or body into nothing, so the text is never
            // null.
            List<ExtractedDate> found = Extractor.Find(item.Subject + "\n" + item.Body, DateTime.Now);
            // Each entry is an ExtractedDate, which the list shows through its ToString.
            dates.Items.AddRange(found.ToArray());
            Label label = new Label { Dock = DockStyle.Top, Text = found.Count > 0 ? "Bring the message back at:" : "No date or time was found in this message." };
            // OK is disabled when nothing was found, and otherwise the first entry is selected
            // below. OK is therefore offered only while an entry is selected.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = found.Count > 0 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            // The Fill list comes first so it docks last, taking the space between the top label
            // and the bottom buttons.
            Controls.AddRange(new Control[] { dates, label, buttons });
            if (found.Count > 0)
                dates.SelectedIndex = 0;
            AcceptButton = ok;
            CancelButton = cancel;
            Width = 450;
        }

        public DateTime theDateTime
        {
            // With no entry selected, the cast gives null and reading When throws a
            // NullReferenceException.
            get { return ((ExtractedDate)dates.SelectedItem).When; }
        }
    }
}
