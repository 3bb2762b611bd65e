namespace Boomerang07
{
    // What Visual Studio generates for an add-in: the loaded add-in, for the other classes.
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn;
    }
}
