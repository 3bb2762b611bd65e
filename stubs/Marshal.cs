// Stand-in for System.Runtime.InteropServices.Marshal.ReleaseComObject, which on Mono throws for the
// plain objects of the Outlook stand-in. Compiled into the add-in, it is the one the add-in calls.
namespace System.Runtime.InteropServices
{
    internal static class Marshal
    {
        // These objects hold no COM reference: none is left to release.
        public static int ReleaseComObject(object o) { return 0; }
    }
}
