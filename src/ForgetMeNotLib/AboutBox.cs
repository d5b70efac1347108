/*
 * Shows a fixed-size About dialog with the product name and the assembly version. ShowDialog takes
 * no owner argument: it uses ParentApplicationWindowHandle as the owner, so set that handle first
 * to centre the dialog over the host window.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ForgetMeNotLib
{
    public class AboutBox : Form
    {
        /// <summary>
        /// Read once from the assembly's AssemblyProduct attribute; error boxes also use it as
        /// their caption.
        /// </summary>
        internal static readonly string Product = typeof(AboutBox).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

        public AboutBox()
        {
            Text = "About " + Product;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 110);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(210, 75) };
            Controls.Add(new Label { Text = Product + Environment.NewLine + "Version " + typeof(AboutBox).Assembly.GetName().Version, Location = new Point(12, 12), AutoSize = true });
            Controls.Add(ok);
            // Enter and Esc both press OK, which closes the dialog with DialogResult.OK.
            AcceptButton = CancelButton = ok;
        }

        public IntPtr ParentApplicationWindowHandle { get; set; }

        public new DialogResult ShowDialog()
        {
            return ShowDialog(new HostWindowHandle(ParentApplicationWindowHandle));
        }
    }
}
