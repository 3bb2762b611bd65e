/*
 * Checks what the add-in does at start: it builds the toolbar and its menus, creates the Boomerang
 * folder and creates an empty database file. It also checks that the toolbar's dock place survives
 * a shutdown and restart.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Boomerang07;
using Boomerang07.Properties;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

public class StartTests : AddInTest
{
    [Fact]
    public void StartShowsTheToolbarAndCreatesTheFolderAndTheDatabase()
    {
        Assert.Equal(new[] { "Boomerang", "Random", "Settings", "About", "Tell a friend" }, Toolbar.Items.Cast<ToolStripItem>().Select(i => i.Text));
        // The first menu holds 11 items and the Random menu holds 3.
        Assert.Equal(11, ((ToolStripMenuItem)Toolbar.Items[0]).DropDownItems.Count);
        Assert.Equal(3, ((ToolStripMenuItem)Toolbar.Items[1]).DropDownItems.Count);
        // The Boomerang folder sits beside the Inbox, under the same parent.
        Assert.Contains(((Outlook.MAPIFolder)inbox.Parent).Folders, f => f.Name == "Boomerang");
        Assert.True(File.Exists(Path.Combine(Utility.DataFolder, "BoomerangDB.sdf")));
        Assert.Empty(Rows());
    }

    [Fact]
    public void ClosingTheExplorerSavesTheToolbarPlaceForTheNextStart()
    {
        Toolbar.Dock = DockStyle.Bottom;
        explorer.Close();
        ((IEntryPoint)addIn).OnShutdown();
        // Reload reads the stored values back, so this passes only if shutdown saved the position.
        Settings.Default.Reload();
        Assert.Equal((int)Microsoft.Office.Core.MsoBarPosition.msoBarBottom, Settings.Default.CommandBarPosition);
        // A second start must dock the toolbar where it was saved.
        Start();
        Assert.Equal(DockStyle.Bottom, Toolbar.Dock);
    }
}
