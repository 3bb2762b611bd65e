// The host's part: Outlook (here its stand-in) loads the add-in, shows its explorer and unloads the add-in.
using System.IO;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Outlook = Microsoft.Office.Interop.Outlook;

static class Program
{
    // args[0]: a text file of messages for the Inbox, one a line: subject, a tab, body.
    static void Main(string[] args)
    {
        Outlook.Application application = new Outlook.Application();
        Outlook.MAPIFolder inbox = application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
        foreach (string line in File.ReadAllLines(args[0]))
        {
            string[] fields = line.Split('\t');
            Outlook.MailItem mail = (Outlook.MailItem)application.CreateItem(Outlook.OlItemType.olMailItem);
            mail.Subject = fields[0];
            mail.Body = fields.Length > 1 ? fields[1] : "";
            mail.Move(inbox);
        }

        IEntryPoint addIn = new Boomerang07.ThisAddIn();
        addIn.Initialize(application);
        addIn.InitializeDataBindings();
        addIn.FinishInitialization();
        System.Windows.Forms.Application.Run(application.ActiveExplorer());
        addIn.OnShutdown();
    }
}
