/*
 * Checks the toolbar's Settings, About and Tell a friend items. Saved settings choose the return
 * folder and whether a returned message is marked unread and flagged. Cancel leaves both defaults,
 * which are true after the reset, in place.
 */
using System.Linq;
using System.Windows.Forms;
using Boomerang07;
using Boomerang07.Properties;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

public class SettingsTests : AddInTest
{
    private SettingsForm OpenSettings(bool markUnread, bool flag)
    {
        // The Settings form is found in OpenForms right after the click, without Answer, so it is
        // shown modelessly.
        Click("Settings");
        SettingsForm form = Application.OpenForms.OfType<SettingsForm>().Single();
        // The check boxes are matched by their order in the form's first container: the first is
        // mark unread, the second is flag.
        CheckBox[] boxes = form.Controls[0].Controls.OfType<CheckBox>().ToArray();
        boxes[0].Checked = markUnread;
        boxes[1].Checked = flag;
        return form;
    }

    [Fact]
    public void SavedSettingsDecideHowAndWhereAMessageReturns()
    {
        Outlook.MAPIFolder sent = application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail);
        SettingsForm form = OpenSettings(false, false);
        // The folder picker is modal, so its answer is set up before "Choose folder..." is
        // clicked. Its list holds the folder objects themselves.
        Answer<Form>(picker => { picker.Controls.OfType<ListBox>().Single().SelectedItem = sent; picker.AcceptButton.PerformClick(); });
        form.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Choose folder...").PerformClick();
        form.AcceptButton.PerformClick();

        // The message returns after the settings were saved, so it lands in Sent Items, neither
        // unread nor flagged.
        Outlook.MailItem mail = Return();
        Assert.Same(sent, mail.Parent);
        Assert.False(mail.UnRead);
        Assert.False(mail.IsMarkedAsTask);
    }

    [Fact]
    public void CancelDropsTheChanges()
    {
        OpenSettings(false, false).CancelButton.PerformClick();
        Assert.True(Settings.Default.MarkUnread);
        Assert.True(Settings.Default.FlagMessage);
    }

    [Fact]
    public void AboutShowsTheVersion()
    {
        string text = null;
        Answer<AboutBoomerang>(about => { text = about.Controls[0].Text; about.AcceptButton.PerformClick(); });
        Click("About");
        // The expected text is built from the add-in assembly's own version.
        Assert.Contains("Version " + typeof(ThisAddIn).Assembly.GetName().Version, text);
    }

    [Fact]
    public void TellAFriendShowsAMailRecommendingTheAddIn()
    {
        Click("Tell a friend");
        // The recommendation mail opens as a modeless form, which is found by its title.
        Form mail = Application.OpenForms.Cast<Form>().Single(f => f.Text == "A tip for your Inbox - Message");
        Assert.Contains(mail.Controls[0].Controls.OfType<TextBox>(), box => box.Text.Contains("Boomerang"));
        mail.Close();
    }
}
