/*
 * Shows an exception's message, without its stack trace, in an error box titled with the product
 * name from AboutBox.
 */
using System;
using System.Windows.Forms;

namespace ForgetMeNotLib
{
    public static class AppExceptionHandler
    {
        // Tells the user what went wrong.
        public static void HandleException(Exception e)
        {
            MessageBox.Show(e.Message, AboutBox.Product, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
