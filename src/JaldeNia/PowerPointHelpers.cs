/*
 * Wraps two PowerPoint queries: whether a presentation is active, and the application window
 * handle. A COMException from the object model becomes the negative answer, false or IntPtr.Zero,
 * instead of reaching the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace JaldeNia.Office.PowerPoint
{
    using Microsoft.Office.Interop.PowerPoint;

    public static class PowerPointHelpers
    {
        // Tells whether PowerPoint has an active presentation; with showMessage the user is told when
        // it has none.
        public static bool CheckActivePresentation(Application application, bool showMessage)
        {
            try
            {
                // The && chain stops at a null application or at zero presentations before
                // ActivePresentation is read.
                if (application != null && application.Presentations.Count > 0 && application.ActivePresentation != null)
                    return true;
            }
            catch (COMException)
            {
            }
            if (showMessage)
                System.Windows.Forms.MessageBox.Show("No presentation is open.", "PowerPoint");
            return false;
        }

        public static IntPtr GetActivePowerPointWindowHandle(Application application)
        {
            try
            {
                return application == null ? IntPtr.Zero : new IntPtr(application.HWND);
            }
            catch (COMException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
