/*
 * Checks the boomerang commands end to end. A chosen time moves the message into the Boomerang
 * folder and writes or updates its timetable row. A due message comes back to the Inbox. A row
 * whose message no longer exists, or has left the folder, is removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Boomerang07;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

public class BoomerangTests : AddInTest
{
    [Fact]
    public void AFixedTimeMovesTheMessageAndASecondOneUpdatesItsRow()
    {
        Outlook.MailItem mail = Mail("Report");
        Select(mail);
        Click("In one hour");
        Assert.Equal("Boomerang", ((Outlook.MAPIFolder)mail.Parent).Name);
        // Now is read after the click, so the stored time falls between 59 minutes and one hour
        // from the check.
        Assert.InRange(Rows()[mail.EntryID], DateTime.Now.AddMinutes(59), DateTime.Now.AddHours(1));

        Select(mail);
        Click("In one week");
        // Single shows that the second choice updated the row instead of adding one. "In one week"
        // means 06:00 seven days from today.
        Assert.Equal(DateTime.Today.AddDays(7).AddHours(6), Rows().Single().Value);
        // One log line for each of the two boomerangs.
        Assert.Equal(2, File.ReadAllLines(Path.Combine(Utility.DataFolder, "Boomerang.log")).Length);
    }

    [Fact]
    public void WithinOneWeekReturnsWithinSevenDays()
    {
        Outlook.MailItem mail = Mail("Report");
        Select(mail);
        Click("Within one week");
        Assert.InRange(Rows()[mail.EntryID], DateTime.Now.AddMinutes(-1), DateTime.Now.AddDays(7));
        Assert.Equal("Boomerang", ((Outlook.MAPIFolder)mail.Parent).Name);
    }

    [Fact]
    public void ADueMessageComesBackUnreadAndFlagged()
    {
        Outlook.MailItem mail = Return();
        Assert.Same(inbox, mail.Parent);
        Assert.True(mail.UnRead);
        Assert.True(mail.IsMarkedAsTask);
        Assert.Empty(Rows());
    }

    [Fact]
    public void ARowWhoseMessageIsGoneIsDeletedWithAWarning()
    {
        bool warned = false;
        // The entry ID matches no message, and the return time is already past.
        Rows("INSERT INTO timetable VALUES ('gone', '2000-01-01 00:00:00', 'Gone')");
        // The warning is modal, so the answer is registered before the check runs.
        Answer<Form>(box => { warned = true; box.Close(); });
        CheckExpiredMessages();
        Assert.True(warned);
        Assert.Empty(Rows());
    }

    [Fact]
    public void AMessageMovedOutOfBoomerangOrDeletedByHandLosesItsRow()
    {
        Outlook.MailItem mail = Mail("Report");
        Select(mail);
        Click("In one hour");
        mail.Move(inbox);
        Assert.Empty(Rows());

        Select(mail);
        Click("In one hour");
        // Moving to null is how this case deletes the message by hand.
        mail.Move(null);
        Assert.Empty(Rows());
    }
}
