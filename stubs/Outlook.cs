// Stand-in for Outlook (Microsoft.Office.Interop.Outlook), which only runs on Windows: one store of
// folders and mail items held in memory, and an explorer window that shows them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderSentMail = 5, olFolderInbox = 6 }
    public enum OlItemType { olMailItem = 0 }
    public enum OlMarkInterval { olMarkNoDate = 4 }

    public delegate void MAPIFolderEvents_12_BeforeItemMoveEventHandler(object Item, MAPIFolder MoveTo, ref bool Cancel);
    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
    public delegate void ExplorerEvents_10_CloseEventHandler();

    public interface ExplorerEvents_10_Event
    {
        event ExplorerEvents_10_CloseEventHandler Close;
    }

    public class Application : IServiceProvider
    {
        private Explorer explorer;

        public NameSpace Session { get; } = new NameSpace();

        public Explorer ActiveExplorer()
        {
            // Outlook gives null when no explorer is open; this stub instead creates its one
            // explorer on the first call and returns it from then on.
            return explorer ?? (explorer = new Explorer(Session));
        }

        public object CreateItem(OlItemType ItemType) { return new MailItem(); }

        object IServiceProvider.GetService(Type serviceType) { return this; }
    }

    public class NameSpace
    {
        private readonly Folder root;

        internal NameSpace()
        {
            root = new Folder("Personal Folders", null, Guid.NewGuid().ToString("N"));
            foreach (string name in new[] { "Inbox", "Sent Items", "Deleted Items" })
                root.Folders.Add(name);
        }

        internal IEnumerable<MAPIFolder> AllFolders { get { return root.Folders.Prepend(root); } }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            // Any folder type but the Inbox gives Sent Items here, whereas Outlook has a distinct
            // folder for each type.
            return root.Folders[FolderType == OlDefaultFolders.olFolderInbox ? 0 : 1];
        }

        // Null when no folder holds the item, as the add-in expects of a message moved away.
        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            // The store ID is ignored, and only the root and its direct subfolders are searched.
            // Outlook searches the whole store and raises an error for an unknown ID.
            return AllFolders.SelectMany(f => f.Items).FirstOrDefault(i => i.EntryID == EntryIDItem);
        }

        public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore)
        {
            // Only the root and its direct subfolders are searched, unlike Outlook, which finds a
            // folder at any depth.
            return AllFolders.First(f => f.EntryID == EntryIDFolder && f.StoreID == (string)EntryIDStore);
        }

        // The folder the user picks from a list, or null when the dialog is cancelled.
        public MAPIFolder PickFolder()
        {
            using (Form form = new Form { Text = "Select Folder", Size = new Size(300, 300) })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill, DataSource = AllFolders.ToList(), DisplayMember = "Name" };
                list.DoubleClick += delegate { form.DialogResult = DialogResult.OK; };
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.AddRange(new Control[] { list, ok });
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK ? (MAPIFolder)list.SelectedItem : null;
            }
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(string name, MAPIFolder parent, string storeID)
        {
            Name = name;
            Parent = parent;
            StoreID = storeID;
            Folders = new Folders(this);
        }

        public event MAPIFolderEvents_12_BeforeItemMoveEventHandler BeforeItemMove;

        public string Name { get; set; }
        /// <summary>
        /// A new GUID is made each time the stub starts, so an ID saved in an earlier run names no
        /// folder here. Outlook keeps a folder's EntryID between sessions.
        /// </summary>
        public string EntryID { get; } = Guid.NewGuid().ToString("N");
        public string StoreID { get; }
        public object Parent { get; }
        public Folders Folders { get; }
        public List<MailItem> Items { get; } = new List<MailItem>();

        internal bool RaiseBeforeItemMove(MailItem item, MAPIFolder moveTo)
        {
            bool cancel = false;
            BeforeItemMove?.Invoke(item, moveTo, ref cancel);
            return !cancel;
        }
    }

    public class Folder : MAPIFolder
    {
        internal Folder(string name, MAPIFolder parent, string storeID) : base(name, parent, storeID) { }
    }

    public class Folders : List<MAPIFolder>
    {
        private readonly MAPIFolder parent;

        internal Folders(MAPIFolder parent) { this.parent = parent; }

        public MAPIFolder Add(string Name, object Type = null)
        {
            Folder folder = new Folder(Name, parent, parent.StoreID);
            Add(folder);
            MailItem.Changes++;
            return folder;
        }
    }

    public class MailItem
    {
        // Counts the changes to items and folders, for the explorer to show them anew.
        internal static int Changes;

        private bool unRead;

        public string EntryID { get; } = Guid.NewGuid().ToString("N");
        public string Subject { get; set; }
        public string Body { get; set; }
        public string To { get; set; }
        public object Parent { get; private set; }
        public bool IsMarkedAsTask { get; private set; }
        public bool UnRead { get { return unRead; } set { unRead = value; Changes++; } }

        // The folder left behind may cancel the move; the item keeps its EntryID in the new folder.
        // No folder deletes the item for good, as Shift+Delete does: the folder left behind is told no destination.
        public object Move(MAPIFolder DestFldr)
        {
            MAPIFolder from = Parent as MAPIFolder;
            if (from != null)
            {
                if (!from.RaiseBeforeItemMove(this, DestFldr))
                    return null;
                from.Items.Remove(this);
            }
            DestFldr?.Items.Add(this);
            Parent = DestFldr;
            Changes++;
            return this;
        }

        /// <summary>
        /// The interval is ignored here, and only the flag is set.
        /// </summary>
        public void MarkAsTask(OlMarkInterval MarkInterval) { IsMarkedAsTask = true; }

        /// <summary>
        /// Nothing is stored; unlike Outlook, which writes the item to its store, this only counts
        /// a change for the explorer.
        /// </summary>
        public void Save() { Changes++; }

        // The message window, for the user to address the message; this stand-in has no transport.
        public void Display(object Modal = null)
        {
            Form form = new Form { Text = Subject + " - Message", Size = new Size(500, 400) };
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            TextBox to = new TextBox { Dock = DockStyle.Fill, Text = To };
            TextBox subject = new TextBox { Dock = DockStyle.Fill, Text = Subject };
            TextBox body = new TextBox { Dock = DockStyle.Fill, Multiline = true, Text = Body };
            to.TextChanged += delegate { To = to.Text; };
            subject.TextChanged += delegate { Subject = subject.Text; };
            body.TextChanged += delegate { Body = body.Text; };
            table.Controls.AddRange(new Control[] { new Label { Text = "To:", AutoSize = true }, to, new Label { Text = "Subject:", AutoSize = true }, subject, new Label(), body });
            form.Controls.Add(table);
            form.Show();
        }
    }

    public class Selection : List<object>
    {
        // Outlook counts from one.
        public new object this[int index] { get { return base[index - 1]; } }
    }

    // The explorer window: the folders, the messages of the chosen folder, and the command bars as tool strips.
    public class Explorer : Form, ExplorerEvents_10_Event
    {
        private readonly NameSpace session;
        private readonly TreeView folders = new TreeView { Dock = DockStyle.Left, Width = 180, HideSelection = false };
        private readonly ListView messages = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        private int shownChanges;

        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
        private event ExplorerEvents_10_CloseEventHandler close;
        event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close { add { close += value; } remove { close -= value; } }

        public CommandBars CommandBars { get; }

        internal Explorer(NameSpace session)
        {
            this.session = session;
            Size = new Size(800, 500);
            messages.Columns.Add("Subject", 480);
            messages.Columns.Add("Flag", 60);
            messages.ContextMenuStrip = new ContextMenuStrip();
            messages.ContextMenuStrip.Items.Add("Move to folder...", null, delegate
            {
                MAPIFolder folder = Selection.Count > 0 ? session.PickFolder() : null;
                if (folder != null)
                    ((MailItem)Selection[1]).Move(folder);
            });
            messages.ContextMenuStrip.Items.Add("Delete permanently", null, delegate
            {
                if (Selection.Count > 0)
                    ((MailItem)Selection[1]).Move(null);
            });
            messages.SelectedIndexChanged += delegate { SelectionChange?.Invoke(); };
            folders.AfterSelect += delegate { ShowMessages(); };
            Controls.AddRange(new Control[] { messages, folders });
            CommandBars = new CommandBars(this);
            System.Windows.Forms.Application.Idle += ShowChanges;
            FormClosed += delegate
            {
                System.Windows.Forms.Application.Idle -= ShowChanges;
                close?.Invoke();
            };
            ShowFolders();
        }

        public Selection Selection
        {
            get
            {
                Selection selection = new Selection();
                selection.AddRange(messages.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag));
                return selection;
            }
        }

        // Changes are shown once the add-in's handler has returned, as Outlook does.
        private void ShowChanges(object sender, EventArgs e)
        {
            if (shownChanges != MailItem.Changes)
                ShowFolders();
        }

        private void ShowFolders()
        {
            MAPIFolder current = folders.SelectedNode?.Tag as MAPIFolder ?? session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            folders.Nodes.Clear();
            foreach (MAPIFolder folder in session.AllFolders)
            {
                TreeNode node = new TreeNode(folder.Name + (folder.Items.Count > 0 ? " (" + folder.Items.Count + ")" : "")) { Tag = folder };
                (folder.Parent == null ? folders.Nodes : folders.Nodes[0].Nodes).Add(node);
                if (folder == current)
                    folders.SelectedNode = node;
            }
            folders.ExpandAll();
            shownChanges = MailItem.Changes;
            ShowMessages();
        }

        private void ShowMessages()
        {
            MAPIFolder folder = (MAPIFolder)folders.SelectedNode.Tag;
            Text = folder.Name + " - Outlook";
            messages.Items.Clear();
            foreach (MailItem item in folder.Items)
            {
                ListViewItem row = new ListViewItem(new[] { item.Subject, item.IsMarkedAsTask ? "Flagged" : "" }) { Tag = item };
                if (item.UnRead)
                    row.Font = new Font(messages.Font, FontStyle.Bold);
                messages.Items.Add(row);
            }
        }
    }
}
