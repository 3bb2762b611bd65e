/*
 * Helpers for the add-in. They find the Inbox and a "Boomerang" folder at the same level, resolve
 * the folder that messages return to, open a ready-written message for the user to address, and
 * append timestamped lines to a log. Every Outlook call goes through Globals.ThisAddIn, so it must
 * be set before any of these helpers run. DataFolder is the log's folder and is not created here.
 */
using System;
using System.IO;
using Outlook = Microsoft.Office.Interop.Outlook;
using Boomerang07.Properties;

namespace Boomerang07
{
    static class Utility
    {
        // Where the database and the log file live, one folder a user.
        public static string DataFolder
        {
            // Under the user's roaming application data, so each Windows user has a separate
            // folder.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Boomerang"); }
        }

        private static Outlook.MAPIFolder Inbox
        {
            // Asked of the session anew on each use instead of being kept.
            get { return Globals.ThisAddIn.Application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox); }
        }

        // The "Boomerang" folder beside the Inbox, or null when there is none.
        public static Outlook.Folder GetBoomerangFolder()
        {
            // Inbox.Parent is the folder holding the Inbox. Only its direct subfolders are
            // searched, and the first with exactly this name, case included, is returned.
            foreach (Outlook.MAPIFolder folder in ((Outlook.MAPIFolder)Inbox.Parent).Folders)
            {
                if (folder.Name == "Boomerang")
                    return folder as Outlook.Folder;
            }
            return null;
        }

        public static Outlook.Folder CreateBoomerangFolder()
        {
            // Nothing here checks for an existing "Boomerang" folder, so GetBoomerangFolder is the
            // way to find one first.
            return ((Outlook.MAPIFolder)Inbox.Parent).Folders.Add("Boomerang", Outlook.OlDefaultFolders.olFolderInbox) as Outlook.Folder;
        }

        // The folder chosen in the settings, else the Inbox.
        public static Outlook.MAPIFolder GetReturnFolder()
        {
            // An empty entry ID means no folder has been chosen; the store ID is not looked at.
            if (Settings.Default.ReturnFolderEID == "")
                return Inbox;
            // A stored ID that no longer names a folder makes this lookup fail rather than fall
            // back to the Inbox.
            return Globals.ThisAddIn.Application.Session.GetFolderFromID(Settings.Default.ReturnFolderEID, Settings.Default.ReturnFolderSID);
        }

        public static void tell_a_friend()
        {
            Outlook.MailItem mail = Globals.ThisAddIn.Application.CreateItem(Outlook.OlItemType.olMailItem) as Outlook.MailItem;
            mail.Subject = "A tip for your Inbox";
            mail.Body = "I use Boomerang to get messages out of my Inbox until I need them: it moves a message away " +
                        "and brings it back to the Inbox at the time I pick. You might like it too.";
            // The message opens without blocking Outlook, for the user to address and send;
            // nothing is sent here.
            mail.Display(false);
        }

        public static void log_msg_boomeranged()
        {
            log("Message boomeranged");
        }

        public static void log_msg_random()
        {
            log("Message boomeranged at a random time");
        }

        private static void log(string line)
        {
            // Each line is the local time as year-month-day and hours:minutes:seconds, then a
            // space and the text. AppendAllText creates the file, but DataFolder must already
            // exist.
            File.AppendAllText(Path.Combine(DataFolder, "Boomerang.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + line + Environment.NewLine);
        }
    }
}
