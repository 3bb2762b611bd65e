/*
 * Checks the date extractor against a fixed Sunday, 13 December 2026 at 17:00, and checks the two
 * picker dialogs it feeds. A date with no time gets 06:00. A past date moves on to its next
 * occurrence. Impossible dates and hours are dropped. The picker cases answer each modal dialog
 * before clicking the menu item that opens it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Boomerang07;
using Boomerang07.Properties;
using EventExtractor;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

public class DatePickerTests : AddInTest
{
    private static readonly DateTime now = new DateTime(2026, 12, 13, 17, 0, 0); // a Sunday

    private static DateTime[] Find(string text)
    {
        return Extractor.Find(text, now).Select(d => d.When).ToArray();
    }

    [Fact]
    public void TheExtractorFindsEachDateAndTime()
    {
        // Worked from Sunday the 13th: "tomorrow at 3pm" gives Monday the 14th at 15:00. "Friday"
        // gives the 18th and "December 20" gives the 20th, each at 06:00.
        Assert.Equal(new[] { new DateTime(2026, 12, 14, 15, 0, 0), new DateTime(2026, 12, 18, 6, 0, 0), new DateTime(2026, 12, 20, 6, 0, 0) },
            Find("Can we talk tomorrow at 3pm? If not, Friday or December 20 works."));
        // Bare numbers such as "3 of 4" yield no date.
        Assert.Empty(Find("Please review the attached numbers, 3 of 4."));
    }

    [Fact]
    public void TheExtractorResolvesYearsTimesAndImpossibleDates()
    {
        // January 5 has already passed relative to 13 December 2026, so the year moves on to 2027.
        Assert.Equal(new[] { new DateTime(2027, 1, 5, 6, 0, 0) }, Find("Jan 5"));
        Assert.Equal(new[] { new DateTime(2026, 12, 20, 15, 30, 0) }, Find("3:30 pm on 20 Dec 2026"));
        // The slash form is read month first: 3/4 is 4 March, and "noon" gives 12:00.
        Assert.Equal(new[] { new DateTime(2027, 3, 4, 12, 0, 0) }, Find("3/4/2027 noon"));
        // 9:00 is earlier than 17:00, so it falls on the next day. 18:00 is still ahead, so it
        // stays today.
        Assert.Equal(new[] { new DateTime(2026, 12, 14, 9, 0, 0), new DateTime(2026, 12, 13, 18, 0, 0) }, Find("9:00 or 18:00"));
        Assert.Empty(Find("2/30 or 13pm"));
    }

    [Fact]
    public void ACustomTimeBoomerangsAtTheChosenTimeAndKeepsTheOffset()
    {
        // With a two-hour offset the picker starts two hours ahead. Accepting saves chosen minus
        // now as the new offset, which is just under two hours.
        Settings.Default.DefaultOffset = TimeSpan.FromHours(2);
        Outlook.MailItem mail = Mail("Report");
        Select(mail);
        DateTime chosen = DateTime.MinValue;
        Answer<CustomDatePicker>(picker => { chosen = picker.theDateTime; picker.AcceptButton.PerformClick(); });
        Click("At a custom time");
        Assert.InRange(chosen, DateTime.Now.AddMinutes(119), DateTime.Now.AddHours(2));
        Assert.Equal(chosen, Rows()[mail.EntryID]);
        Assert.InRange(Settings.Default.DefaultOffset, TimeSpan.FromMinutes(119), TimeSpan.FromHours(2));

        Select(mail);
        // Cancelling leaves the existing row as it was. A fixed time chosen afterwards replaces
        // it.
        Answer<CustomDatePicker>(picker => picker.CancelButton.PerformClick());
        Click("At a custom time");
        Assert.Equal(chosen, Rows()[mail.EntryID]);
        Click("In one hour");
        Assert.NotEqual(chosen, Rows()[mail.EntryID]);
    }

    [Fact]
    public void ByMagicBoomerangsAtAFoundDateAndMovesNothingWithoutOne()
    {
        Outlook.MailItem mail = Mail("Next steps", "Say Tuesday at 10am, or December 20");
        Select(mail);
        Answer<MagicDatePicker>(picker => picker.AcceptButton.PerformClick());
        Click("By magic");
        // The first date found in the body, resolved against the real current time, becomes the
        // return time.
        Assert.Equal(Extractor.Find(mail.Body, DateTime.Now)[0].When, Rows()[mail.EntryID]);

        Outlook.MailItem undated = Mail("Report", "Please review the numbers.");
        Select(undated);
        bool canAccept = true;
        // A body with no date leaves Accept disabled. Cancelling moves nothing, so the only row is
        // the first message's.
        Answer<MagicDatePicker>(picker => { canAccept = ((Button)picker.AcceptButton).Enabled; picker.CancelButton.PerformClick(); });
        Click("By magic");
        Assert.False(canAccept);
        Assert.Same(inbox, undated.Parent);
        Assert.Single(Rows());
    }
}
