// Stand-in for the Office command bars (Microsoft.Office.Core), which only Office on Windows has.
// Each command bar is a tool strip docked at a side of the explorer window.
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    public enum MsoControlType { msoControlButton = 1, msoControlPopup = 10 }

    public enum MsoBarPosition { msoBarLeft = 0, msoBarTop = 1, msoBarRight = 2, msoBarBottom = 3 }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars
    {
        private readonly Control window;

        internal CommandBars(Control window) { this.window = window; }

        /// <summary>
        /// Unlike Office, MenuBar and Temporary are ignored here, so no bar becomes a menu bar or
        /// is removed when the application closes.
        /// </summary>
        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            CommandBar bar = new CommandBar();
            window.Controls.Add(bar.strip);
            bar.strip.Text = (string)Name;
            bar.Position = (MsoBarPosition)Position;
            return bar;
        }
    }

    public class CommandBar
    {
        internal readonly ToolStrip strip = new ToolStrip();
        private static readonly DockStyle[] sides = { DockStyle.Left, DockStyle.Top, DockStyle.Right, DockStyle.Bottom };

        internal CommandBar()
        {
            // Office lets the user drag a bar to another side; here its menu moves it.
            strip.ContextMenuStrip = new ContextMenuStrip();
            foreach (MsoBarPosition side in new[] { MsoBarPosition.msoBarTop, MsoBarPosition.msoBarBottom, MsoBarPosition.msoBarLeft, MsoBarPosition.msoBarRight })
                strip.ContextMenuStrip.Items.Add("Dock " + side.ToString().Substring(6).ToLower(), null, delegate { Position = side; });
        }

        public CommandBarControls Controls { get { return new CommandBarControls(strip.Items); } }

        public MsoBarPosition Position
        {
            get { return (MsoBarPosition)System.Array.IndexOf(sides, strip.Dock); }
            set { strip.Dock = sides[(int)value]; }
        }

        /// <summary>
        /// This value is only stored here; unlike Office, it does not move the strip to another
        /// row.
        /// </summary>
        public int RowIndex { get; set; }
        public int Left { get { return strip.Left; } set { strip.Left = value; } }
        public int Top { get { return strip.Top; } set { strip.Top = value; } }
        public bool Visible { get { return strip.Visible; } set { strip.Visible = value; } }
    }

    public class CommandBarControls
    {
        private readonly ToolStripItemCollection items;

        internal CommandBarControls(ToolStripItemCollection items) { this.items = items; }

        /// <summary>
        /// Id, Parameter, Before and Temporary are ignored, so each control is appended at the end,
        /// while Office inserts it at the Before position.
        /// </summary>
        public object Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            items.Add(item);
            if ((MsoControlType)Type == MsoControlType.msoControlPopup)
                return new CommandBarPopup(item);
            return new CommandBarButton(item);
        }
    }

    public class CommandBarControl
    {
        internal readonly ToolStripMenuItem item;

        internal CommandBarControl(ToolStripMenuItem item) { this.item = item; }

        public string Caption { get { return item.Text; } set { item.Text = value; } }
    }

    public class CommandBarPopup : CommandBarControl
    {
        internal CommandBarPopup(ToolStripMenuItem item) : base(item) { }

        public CommandBarControls Controls { get { return new CommandBarControls(item.DropDownItems); } }
    }

    public class CommandBarButton : CommandBarControl
    {
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        internal CommandBarButton(ToolStripMenuItem item) : base(item)
        {
            item.Click += delegate
            {
                bool cancel = false;
                Click?.Invoke(this, ref cancel);
            };
        }
    }
}
