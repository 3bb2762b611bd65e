using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Boomerang07;
using Boomerang07.Properties;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the add-in in the Outlook stand-in as the example does, with a new data folder and default settings.
public abstract class AddInTest : IDisposable
{
    protected Outlook.Application application;
    protected ThisAddIn addIn;
    protected Outlook.Explorer explorer;
    protected Outlook.MAPIFolder inbox;

    protected AddInTest()
    {
        // Each case gets its own random directory here, so nothing an earlier case wrote under it
        // is seen by the next.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        Settings.Default.Reset();
        Start();
    }

    protected void Start()
    {
        application = new Outlook.Application();
        inbox = application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
        addIn = new ThisAddIn();
        IEntryPoint entryPoint = addIn;
        // The calls go through IEntryPoint because the base class implements them explicitly. The
        // Application is passed as the host context, so GetHostItem later reads it back through
        // GetService. Initialize must come first because it stores that context.
        entryPoint.Initialize(application);
        entryPoint.InitializeDataBindings();
        entryPoint.FinishInitialization();
        explorer = application.ActiveExplorer();
        explorer.Show();
    }

    public void Dispose()
    {
        explorer.Close();
    }

    protected Outlook.MailItem Mail(string subject, string body = "")
    {
        Outlook.MailItem mail = (Outlook.MailItem)application.CreateItem(Outlook.OlItemType.olMailItem);
        mail.Subject = subject;
        mail.Body = body;
        mail.Move(inbox);
        return mail;
    }

    // Selects the message in the explorer, in whatever folder it is.
    protected void Select(Outlook.MailItem mail)
    {
        // Raises Application.Idle so that handlers subscribed to it run before the tree and list
        // are searched.
        Application.RaiseIdle(EventArgs.Empty);
        TreeView folders = explorer.Controls.OfType<TreeView>().Single();
        // Only the children of the first root node are searched, and folders are matched by
        // reference. Single throws if the message's folder is not exactly one level below that
        // root.
        folders.SelectedNode = folders.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Tag == mail.Parent);
        explorer.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => i.Tag == mail).Selected = true;
    }

    protected ToolStrip Toolbar
    {
        get { return explorer.Controls.OfType<ToolStrip>().Single(s => s.Text == "Boomerang"); }
    }

    protected void Click(string caption)
    {
        IEnumerable<ToolStripMenuItem> items = Toolbar.Items.OfType<ToolStripMenuItem>();
        // Searches the top-level menu items and their direct drop-down items only. Single throws
        // if the caption is missing or appears twice.
        items.Concat(items.SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>())).Single(i => i.Text == caption).PerformClick();
    }

    // Answers the next modal window when it shows.
    protected static void Answer<T>(Action<T> answer) where T : Form
    {
        // Call this before the action that opens the window, because ShowDialog blocks. The timer
        // keeps ticking in the dialog's message loop, every 100 ms.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal);
            if (form != null)
            {
                // Disposing the timer before answering makes each call answer exactly one window.
                // Answer<Form> takes the last modal form of any kind.
                timer.Dispose();
                answer(form);
            }
        };
        timer.Start();
    }

    // Boomerangs a new message, lets its return time pass and runs the timer's check.
    protected Outlook.MailItem Return()
    {
        Outlook.MailItem mail = Mail("Report");
        Select(mail);
        Click("In one hour");
        // This backdates every row, not just the new one, so all of them become due.
        Rows("UPDATE timetable SET returntime = '2000-01-01 00:00:00'");
        CheckExpiredMessages();
        return mail;
    }

    protected void CheckExpiredMessages()
    {
        // Finds the private method by its name. If that method is renamed, GetMethod returns null
        // and Invoke throws.
        typeof(ThisAddIn).GetMethod("check_expired_messages", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(addIn, null);
    }

    // The timetable's rows, entry ID and return time, after the change given.
    protected Dictionary<string, DateTime> Rows(string change = null)
    {
        Dictionary<string, DateTime> rows = new Dictionary<string, DateTime>();
        SqlCeConnection connection = new SqlCeConnection(Settings.Default.BoomerangDBConnectionString);
        connection.Open();
        if (change != null)
            new SqlCeCommand(change, connection).ExecuteNonQuery();
        SqlCeDataReader reader = new SqlCeCommand("SELECT entryid, returntime FROM timetable", connection).ExecuteReader();
        while (reader.Read())
            rows.Add((string)reader["entryid"], (DateTime)reader["returntime"]);
        reader.Close();
        connection.Close();
        return rows;
    }
}
