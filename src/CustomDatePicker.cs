/*
 * A modal dialog with one picker for the day and one for the time of day, both starting at now
 * plus a given offset. Once the dialog has been accepted, theDateTime joins the two pickers'
 * values into the chosen moment.
 */
using System;
using System.Windows.Forms;

namespace Boomerang07
{
    // Asks for the date and time at which the message should come back.
    class CustomDatePicker : Form
    {
        private DateTimePicker date = new DateTimePicker { Format = DateTimePickerFormat.Long, Width = 220 };
        private DateTimePicker time = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Width = 100 };

        public CustomDatePicker(TimeSpan offset)
        {
            Text = "Boomerang at a custom time";
            // Both pickers start from the same value. For example, an offset of 3 hours at 22:30
            // shows the next day in the date picker and 01:30 in the time picker.
            date.Value = time.Value = DateTime.Now.Add(offset);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { date, time, ok, cancel });
            Controls.Add(panel);
            // Enter gives OK and Escape gives Cancel through the buttons' DialogResult.
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(340, 70);
        }

        public DateTime theDateTime
        {
            // The day comes from the date picker and the time of day from the time picker. For
            // example, 5 March with 09:15 gives 5 March 09:15. Seconds and fractions are whatever
            // time.Value holds, at first those of DateTime.Now.
            get { return date.Value.Date + time.Value.TimeOfDay; }
        }
    }
}
