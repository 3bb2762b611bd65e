/*
 * Builds the explorer's "Boomerang" command bar at the side, row and offsets kept in the user
 * settings, and writes the bar's current placement back when save_toolbar_settings is called.
 * Those settings are the only store of the placement, so save_toolbar_settings has to run while
 * the bar still exists, or the next start shows it where it was before.
 */
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using Boomerang07.Properties;

namespace Boomerang07
{
    // The "Boomerang" command bar of the explorer, kept where the user last left it.
    class BoomerangToolbar
    {
        public Office.CommandBar toolbar;

        public BoomerangToolbar(Outlook.Explorer explorer)
        {
            // The side is kept as an int and cast back here. MenuBar is false and Temporary is
            // true, so the bar is built anew from the settings on each start.
            toolbar = explorer.CommandBars.Add("Boomerang", (Office.MsoBarPosition)Settings.Default.CommandBarPosition, false, true);
            toolbar.RowIndex = Settings.Default.CommandBarRowIndex;
            toolbar.Left = Settings.Default.CommandBarLeft;
            toolbar.Top = Settings.Default.CommandBarTop;
            toolbar.Visible = true;
        }

        public void save_toolbar_settings()
        {
            // Stored as an int so that the cast in the constructor reads it back.
            Settings.Default.CommandBarPosition = (int)toolbar.Position;
            Settings.Default.CommandBarRowIndex = toolbar.RowIndex;
            Settings.Default.CommandBarLeft = toolbar.Left;
            Settings.Default.CommandBarTop = toolbar.Top;
            // Without Save the changed values would last only until the add-in unloads.
            Settings.Default.Save();
        }
    }
}
