using System;
using System.Windows.Forms;

namespace ForgetMeNotLib
{
    // The host application's window as the owner of a form, so that the form is centred over it.
    internal class HostWindowHandle : IWin32Window
    {
        public HostWindowHandle(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
