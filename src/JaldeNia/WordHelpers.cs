/*
 * Wraps two Word queries: whether a document is active, and the active window's handle. A
 * COMException becomes false or IntPtr.Zero, and the check can also tell the user that nothing is
 * open.
 */
using System;
using System.Runtime.InteropServices;

namespace JaldeNia.Office.Word
{
    using Microsoft.Office.Interop.Word;

    public static class WordHelpers
    {
        // Tells whether Word has an active document; with showMessage the user is told when it has none.
        public static bool CheckActiveDocument(Application application, bool showMessage)
        {
            try
            {
                if (application != null && application.Documents.Count > 0 && application.ActiveDocument != null)
                    return true;
            }
            catch (COMException)
            {
            }
            if (showMessage)
                System.Windows.Forms.MessageBox.Show("No document is open.", "Word");
            return false;
        }

        public static IntPtr GetActiveWordWindowHandle(Application application)
        {
            try
            {
                // The handle comes from the active window, not from the application, so a window
                // must be open; a COMException there also gives IntPtr.Zero.
                return application == null ? IntPtr.Zero : new IntPtr(application.ActiveWindow.Hwnd);
            }
            catch (COMException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
