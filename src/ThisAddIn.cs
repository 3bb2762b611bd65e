using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using EventExtractor;

namespace Boomerang07
{
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddIn, Microsoft.VisualStudio.Tools.Office.IOfficeEntryPoint, Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint
    {
        public Microsoft.Office.Interop.Outlook.MailItem lastItem;
        private List<Office.CommandBarButton> buttons;
        private Office.CommandBarButton button;
        private Office.CommandBarPopup popupMenu;
        private Microsoft.Office.Interop.Outlook.Explorer explorer;
        private SqlCeConnection _conn;
        private DateTime firstExpiration;
        private Microsoft.Office.Interop.Outlook.Folder boomerangFolder;
        private BoomerangToolbar boomerangTb;
        private bool isActivated = false;
        private Timer timer;

        private void Explorer_Close()
        {
            boomerangTb.save_toolbar_settings();
        }

        private void check_expired_messages()
        {
            if (DateTime.Now > firstExpiration)
            {
                move_expired_messages();
            }
            
        }

        private void boomerangFolder_BeforeItemMove(object anItem, Outlook.MAPIFolder destination, ref bool cancel)
        {
            Microsoft.Office.Interop.Outlook.MailItem item = (anItem as Outlook.MailItem);
            if (item != null)
            {
                if (destination == null || !(destination.EntryID.Equals(Utility.GetBoomerangFolder().EntryID)))
                {
                    remove_database_entry(item.EntryID);
                }
            }
            cancel = false;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(anItem);
            item = null;
        }

        private void move_expired_messages()
        {
            Outlook.MailItem item;
            SqlCeCommand command = new SqlCeCommand();
            SqlCeDataReader reader = null;
            try
            {
                List<MessageData> expired = new List<MessageData>();
                
                command.Connection = _conn;
                _conn.Open();
                command.CommandText = @"SELECT entryid, subject
                FROM timetable
                WHERE (returntime < @currenttime)";
                command.Parameters.AddWithValue("@currenttime", DateTime.Now);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    MessageData d = new MessageData();
                    d.entryID = (String) reader["entryid"];
                    d.subject = (String) reader["subject"];
                    expired.Add(d);
                }
                reader.Close();
                reader.Dispose();
                _conn.Close();
                foreach (MessageData data in expired)
                {
                    item = this.Application.Session.GetItemFromID(data.entryID, Utility.GetBoomerangFolder().StoreID) as Outlook.MailItem;
                    if (item == null)
                    {
                        MessageBox.Show("Problem encountered moving message: " + data.subject + "\n" +
                                        "This message may have been moved from the Boomerang folder!");
                    }
                    else
                    {
                        item = item.Move(Utility.GetReturnFolder()) as Outlook.MailItem;
                        if (Boomerang07.Properties.Settings.Default.FlagMessage)
                        {
                            item.MarkAsTask(Outlook.OlMarkInterval.olMarkNoDate);
                            item.Save();
                        }
                        if (Boomerang07.Properties.Settings.Default.MarkUnread)
                        {
                            item.UnRead = true;
                            item.Save();
                        }
                    }
                    remove_database_entry(data.entryID);
                }

                item = null;

                firstExpiration = DateTime.MaxValue;
                command.CommandText = @"SELECT TOP(1) entryid, returntime, subject 
                FROM timetable
                ORDER BY returntime";
                _conn.Open();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    firstExpiration = (DateTime)reader["returntime"];
                }
                reader.Close();
                reader.Dispose();
                command.Dispose();
                _conn.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Boomerang failed when it was trying to move one of your messages." +
                "  You should check the Boomerang folder" +
                "to see if you need to take action on a message.\n\n" +
                  "Error Details below, please send them to us at support@vendor.example! (CTRL-C will copy" +
                  " this message to the clipboard)\n\n" +
                                e.Message + "\n" + e.StackTrace);
                if (reader != null)
                    reader.Dispose();
                command.Dispose();
                _conn.Close();
            }
        }

        private bool remove_database_entry(String entryID)
        {
            SqlCeCommand command = new SqlCeCommand();
            command.Connection = _conn;

            command.CommandText = @"DELETE from timetable
                    WHERE (entryid=@entryid)";
            command.Parameters.AddWithValue("@entryid", entryID);
            _conn.Open();
            int rows_deleted = command.ExecuteNonQuery();
            _conn.Close();
            command.Dispose();

            if (rows_deleted != 1)
                return false;
            return true;
        }

        private void show_settings(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SettingsForm sform = new SettingsForm();
            sform.Show();
        }

        private void show_about(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            AboutBoomerang about = new AboutBoomerang();
            about.ShowDialog();
        }

        private void tell_friend(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utility.tell_a_friend();
        }

        // Either returns the item that moved from parent to dest, 
        // or simply returns the item if it was in the dest folder
        private Outlook.MailItem move(Outlook.MailItem mail, Outlook.Folder dest)
        {
            if ((mail.Parent as Outlook.Folder).Name == dest.Name)
            {
                return mail;
            }
            else
            {
                return (mail.Move(dest) as Outlook.MailItem);
            }
        }

        public void button_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            try
            {
                Outlook.Folder boomerangFolder = null;
                DateTime returnTime = DateTime.MaxValue;

                if (lastItem != null)
                {
                    boomerangFolder = Utility.GetBoomerangFolder();
                    if (boomerangFolder != null)
                    {
                
                        switch (Ctrl.Caption)
                        {
                            case "In one hour":
                                returnTime = DateTime.Now.AddHours(1.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(DateTime.Now.AddHours(1.0));
                                break;
                            case "In two hours":
                                returnTime = System.DateTime.Now.AddHours(2.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(System.DateTime.Now.AddHours(2.0));
                                break;
                            case "In four hours":
                                returnTime = System.DateTime.Now.AddHours(4.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(System.DateTime.Now.AddHours(4.0));
                                break;
                            case "Tomorrow morning":
                                returnTime = DateTime.Today.AddDays(1).AddHours(6.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(System.DateTime.Today.AddDays(1).AddHours(6.0));
                                break;
                            case "Tomorrow afternoon":
                                returnTime = DateTime.Today.AddDays(1).AddHours(12.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(System.DateTime.Today.AddDays(1).AddHours(12.0));
                                break;
                            case "In two days":
                                returnTime = System.DateTime.Today.AddDays(2).AddHours(6.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(System.DateTime.Today.AddDays(2).AddHours(6.0));
                                break;
                            case "In one week":
                                returnTime = System.DateTime.Today.AddDays(7).AddHours(6.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(DateTime.Today.AddDays(7).AddHours(6.0));
                                break;
                            case "In two weeks":
                                returnTime = System.DateTime.Today.AddDays(14).AddHours(6.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(DateTime.Today.AddDays(14).AddHours(6.0));
                                break;
                            case "In one month":
                                returnTime = System.DateTime.Today.AddMonths(1).AddHours(6.0);
                                lastItem = move(lastItem, boomerangFolder);
                                add_database_entry(DateTime.Today.AddMonths(1).AddHours(6.0));  
                                break;
                            case "At a custom time":
                                TimeSpan span = (TimeSpan)Boomerang07.Properties.Settings.Default["DefaultOffset"];
                                CustomDatePicker dateform = new CustomDatePicker(span);
                                if (dateform.ShowDialog() == DialogResult.OK)
                                {
                                    returnTime = dateform.theDateTime;
                                    Boomerang07.Properties.Settings.Default["DefaultOffset"] = (dateform.theDateTime.Subtract(DateTime.Now));
                                    lastItem = move(lastItem, boomerangFolder);
                                    add_database_entry(dateform.theDateTime);
                                }
                                break;
                            case "By magic":
                                MagicDatePicker magicPicker = new MagicDatePicker(lastItem);
                                if(magicPicker.ShowDialog() == DialogResult.OK)
                                {
                                    returnTime = magicPicker.theDateTime;
                                    lastItem = move(lastItem, boomerangFolder);
                                    add_database_entry(magicPicker.theDateTime);
                                }
                                break;
                        }

                        // A cancelled dialog leaves the message where it is, still selected.
                        if (returnTime == DateTime.MaxValue)
                            return;

                        System.Runtime.InteropServices.Marshal.ReleaseComObject(lastItem);
                        lastItem = null;

                        if (returnTime < firstExpiration)
                        {
                            firstExpiration = returnTime;
                        }

                        Utility.log_msg_boomeranged();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Boomerang encountered a problem and could not process this message.\n\n" +
                                "Error details are below, please send them to us at feedback@vendor.example!" +
                                " (CTRL-C will copy this message to the clipboard)\n\n" +
                                e.Message + "\n" + e.StackTrace);
                _conn.Close();
            }
        }

        public void randomButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Outlook.Folder boomerangFolder = null;
            DateTime returnTime = DateTime.MaxValue;

            if (lastItem != null)
            {
                boomerangFolder = Utility.GetBoomerangFolder();
                if (boomerangFolder == null)
                    boomerangFolder = Utility.CreateBoomerangFolder();

                if (boomerangFolder != null)
                {
                    Random rand = new Random();
                    int randnum, randhour;
                    TimeSpan diff;

                    switch (Ctrl.Caption)
                    {
                        case "Before 5pm today":
                            diff = DateTime.Today.AddHours(17) - DateTime.Now;
                            if (diff.TotalHours < 0)
                            {
                                MessageBox.Show("It is already after 5pm! Boomerang will return " +
                                    "this message sometime before 5pm tomorrow!");
                                diff = DateTime.Today.AddDays(1).AddHours(17) - DateTime.Now;
                            }
                            randnum = rand.Next((int)diff.TotalMinutes);
                            returnTime = DateTime.Now.AddMinutes(randnum);
                            break;
                        case "Within one week":
                            randnum = rand.Next(0, 7);
                            randhour = rand.Next(0, 24);
                            returnTime = DateTime.Now.AddDays(randnum).AddHours(randhour);
                            break;
                        case "Within one month":
                            randnum = rand.Next(0, 28);
                            randhour = rand.Next(0, 24);
                            returnTime = DateTime.Now.AddDays(randnum).AddHours(randhour);
                            break;
                    }

                    lastItem = move(lastItem, boomerangFolder);
                    add_database_entry(returnTime);

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(lastItem);
                    lastItem = null;

                    if (returnTime < firstExpiration)
                    {
                        firstExpiration = returnTime;
                    }

                    Utility.log_msg_random();

                }
            }
        }

        private bool has_database_entry(String entryID)
        {
            try
            {
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = _conn;
                command.CommandText = "SELECT * FROM timetable WHERE entryid = @entryid";
                command.Parameters.AddWithValue("@entryid", entryID);
                _conn.Open();
                SqlCeDataReader reader = command.ExecuteReader();
                Boolean foundEntry = reader.HasRows;
                reader.Close();
                reader.Dispose();
                command.Dispose();
                _conn.Close();
                return foundEntry;
            }
            catch (Exception)
            {
                _conn.Close();
                return false;
            }
        }

        private void add_database_entry(DateTime t)
        {
            try
            {
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = _conn;
                if (!has_database_entry(lastItem.EntryID))
                {
                    command.CommandText = @"INSERT INTO timetable
                         (entryid, returntime, subject) VALUES
                         (@entryid, @returntime, @subject)";
                }
                else
                {
                    command.CommandText = @"UPDATE timetable SET returntime = @returntime, 
                                            subject = @subject WHERE entryid = @entryid";
                }
                command.Parameters.AddWithValue("@entryid", lastItem.EntryID);
                command.Parameters.AddWithValue("@returntime", t);
                string subject = lastItem.Subject != null ? lastItem.Subject : "No Subject";
                if (subject.Length > 99)
                {
                    subject = subject.Substring(0, 99);
                }
                command.Parameters.AddWithValue("@subject", subject);
                _conn.Open();
                command.ExecuteNonQuery();
                command.Dispose();
                _conn.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                _conn.Close();
            }
        }

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            Directory.CreateDirectory(Utility.DataFolder);
            AppDomain.CurrentDomain.SetData("DataDirectory", Utility.DataFolder);
            _conn = new SqlCeConnection(Boomerang07.Properties.Settings.Default.BoomerangDBConnectionString);
            if (!File.Exists(Path.Combine(Utility.DataFolder, "BoomerangDB.sdf")))
            {
                new SqlCeEngine(Boomerang07.Properties.Settings.Default.BoomerangDBConnectionString).CreateDatabase();
                SqlCeCommand command = new SqlCeCommand(@"CREATE TABLE timetable (entryid nvarchar(256) NOT NULL PRIMARY KEY,
                    returntime datetime NOT NULL, subject nvarchar(100))", _conn);
                _conn.Open();
                command.ExecuteNonQuery();
                command.Dispose();
                _conn.Close();
            }

            boomerangFolder = Utility.GetBoomerangFolder();
            if (boomerangFolder == null)
                boomerangFolder = Utility.CreateBoomerangFolder();
            boomerangFolder.BeforeItemMove += new Outlook.MAPIFolderEvents_12_BeforeItemMoveEventHandler(boomerangFolder_BeforeItemMove);

            explorer = this.Application.ActiveExplorer();
            explorer.SelectionChange += new Outlook.ExplorerEvents_10_SelectionChangeEventHandler(Explorer_SelectionChange);
            ((Outlook.ExplorerEvents_10_Event)explorer).Close += new Outlook.ExplorerEvents_10_CloseEventHandler(Explorer_Close);

            boomerangTb = new BoomerangToolbar(explorer);
            buttons = new List<Office.CommandBarButton>();
            add_popup("Boomerang", button_Click, "In one hour", "In two hours", "In four hours", "Tomorrow morning",
                "Tomorrow afternoon", "In two days", "In one week", "In two weeks", "In one month", "At a custom time", "By magic");
            add_popup("Random", randomButton_Click, "Before 5pm today", "Within one week", "Within one month");
            add_button(boomerangTb.toolbar.Controls, "Settings", show_settings);
            add_button(boomerangTb.toolbar.Controls, "About", show_about);
            add_button(boomerangTb.toolbar.Controls, "Tell a friend", tell_friend);

            firstExpiration = DateTime.MinValue;
            timer = new Timer();
            timer.Interval = 60 * 1000;
            timer.Tick += delegate { check_expired_messages(); };
            timer.Start();
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            timer.Stop();
            Boomerang07.Properties.Settings.Default.Save();
        }

        private void Explorer_SelectionChange()
        {
            lastItem = explorer.Selection.Count > 0 ? explorer.Selection[1] as Outlook.MailItem : null;
        }

        private void add_popup(string caption, Office._CommandBarButtonEvents_ClickEventHandler handler, params string[] captions)
        {
            popupMenu = (Office.CommandBarPopup)boomerangTb.toolbar.Controls.Add(Office.MsoControlType.msoControlPopup, missing, missing, missing, true);
            popupMenu.Caption = caption;
            foreach (string buttonCaption in captions)
            {
                add_button(popupMenu.Controls, buttonCaption, handler);
            }
        }

        private void add_button(Office.CommandBarControls controls, string caption, Office._CommandBarButtonEvents_ClickEventHandler handler)
        {
            button = (Office.CommandBarButton)controls.Add(Office.MsoControlType.msoControlButton, missing, missing, missing, true);
            button.Caption = caption;
            button.Click += handler;
            buttons.Add(button);
        }

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #region VSTO Generated Code
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private object missing = global::System.Type.Missing;
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ThisAddIn() : 
                base("AddIn", "ThisAddIn")
        {
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize()
        {
            base.Initialize();
            this.Application = base.GetHostItem<Microsoft.Office.Interop.Outlook.Application>(typeof(Microsoft.Office.Interop.Outlook.Application), "Application");Globals.ThisAddIn = this;
            global::System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }
        
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void InitializeDataBindings()
        {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeCachedData()
        {
            if ((this.DataHost == null))
            {
                return;
            }
            if (this.DataHost.IsCacheInitialized)
            {
                this.DataHost.FillCachedData(this);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeData()
        {
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void BindToData()
        {
        }
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void StartCaching(string MemberName)
        {
            this.DataHost.StartCaching(this, MemberName);
        }
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void StopCaching(string MemberName)
        {
            this.DataHost.StopCaching(this, MemberName);
        }
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool IsCached(string MemberName)
        {
            return this.DataHost.IsCached(this, MemberName);
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void BeginInitialization()
        {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void EndInitialization()
        {
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeControls()
        {
            this.CustomTaskPanes = new Microsoft.Office.Tools.CustomTaskPaneCollection(base.ItemProvider, this.HostContext, "CustomTaskPanes", this, "CustomTaskPanes");
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponents()
        {
        }
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool NeedsFill(string MemberName)
        {
            return this.DataHost.NeedsFill(this, MemberName);
        }
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        internal Microsoft.Office.Interop.Outlook.Application Application;
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        protected override void OnShutdown()
        {
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }
        #endregion
    }
}
