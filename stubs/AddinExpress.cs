// Stand-in for the Add-in Express framework (AddinExpress.MSO, AddinExpress.WD), which no registry
// serves here: only the types and members that the add-in calls, plus what OfficeHost needs to
// register, connect and drive a module.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    [Flags] public enum ADXOfficeHostApp { ohaExcel = 1, ohaWord = 2, ohaPowerPoint = 4 }
    [Flags] public enum ADXRibbons { msrWordDocument = 1, msrPowerPointPresentation = 2 }
    public enum ADXRibbonXControlSize { Regular, Large }
    public enum ADXRibbonXBoxStyle { Horizontal, Vertical }
    public enum ADXMsoButtonStyle { adxMsoButtonAutomatic, adxMsoButtonCaption, adxMsoButtonIconAndCaption }
    public enum OfficeColorScheme { Colorful, DarkGray, Black, White }

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXError_EventHandler(ADXErrorEventArgs e);
    public delegate void ADXRibbonLoaded_EventHandler(object sender, IRibbonUI ribbon);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXOfficeColorSchemeChanged_EventHandler(object sender, OfficeColorScheme theme);

    /// <summary>
    /// Each of these two interfaces has a single member in this stub. The Office interfaces they
    /// mirror are larger: IRibbonUI also has Invalidate, and IRibbonControl also has Context and
    /// Tag.
    /// </summary>
    public interface IRibbonUI { void InvalidateControl(string controlID); }
    public interface IRibbonControl { string Id { get; } }

    public class ADXErrorEventArgs : EventArgs
    {
        public ADXErrorEventArgs(Exception error) { ADXError = error; }
        public Exception ADXError { get; }
        public bool Handled { get; set; }
    }

    public class ADXAddinModule : Component
    {
        public ADXAddinModule() { CurrentInstance = this; }

        public static ADXAddinModule CurrentInstance { get; private set; }
        public object HostApplication { get; private set; }
        public ADXOfficeHostApp HostType { get; private set; }
        public string AddinName { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }

        public event ADXEvents_EventHandler AddinInitialize, AddinStartupComplete;
        public event ADXEvents_EventHandler OnTaskPaneAfterCreate, OnTaskPaneAfterShow, OnTaskPaneBeforeCreate, OnTaskPaneBeforeShow;
        public event ADXOfficeColorSchemeChanged_EventHandler OfficeColorSchemeChanged;
        public event ADXError_EventHandler OnError;
        public event ADXRibbonLoaded_EventHandler OnRibbonLoaded;

        public virtual IContainer GetContainer() { return null; }
        public virtual void UninstallControls() { }

        // Records the module for each of its SupportedApps where OfficeHost looks for add-ins.
        public static void ADXRegister(Type t)
        {
            using (var module = (ADXAddinModule)Activator.CreateInstance(t))
                foreach (ADXOfficeHostApp app in Enum.GetValues(typeof(ADXOfficeHostApp)))
                    if (module.SupportedApps.HasFlag(app))
                        using (var key = Registry.CurrentUser.CreateSubKey(KeyName(app, t)))
                        {
                            key.SetValue("FriendlyName", module.AddinName ?? t.Name);
                            key.SetValue("LoadBehavior", 3);
                            key.SetValue("Class", t.FullName);
                            key.SetValue("CodeBase", t.Assembly.Location);
                        }
        }

        public static void ADXUnregister(Type t)
        {
            foreach (ADXOfficeHostApp app in Enum.GetValues(typeof(ADXOfficeHostApp)))
                Registry.CurrentUser.DeleteSubKeyTree(KeyName(app, t), false);
        }

        internal static string AddinsKey(ADXOfficeHostApp app)
        {
            return @"Software\Microsoft\Office\" + app.ToString().Substring(3) + @"\Addins";
        }

        private static string KeyName(ADXOfficeHostApp app, Type t)
        {
            return AddinsKey(app) + @"\" + (t.GetCustomAttribute<ProgIdAttribute>()?.Value ?? t.FullName);
        }

        internal void Connect(object application, ADXOfficeHostApp hostType)
        {
            HostApplication = application;
            HostType = hostType;
            Raise(() => AddinInitialize?.Invoke(this, EventArgs.Empty));
        }

        internal void RibbonLoaded(IRibbonUI ribbon) { Raise(() => OnRibbonLoaded?.Invoke(this, ribbon)); }
        internal void StartupComplete() { Raise(() => AddinStartupComplete?.Invoke(this, EventArgs.Empty)); }

        // An exception that an add-in's event handler lets escape goes to OnError; when that leaves
        // it unhandled, the framework shows it itself.
        internal void Raise(Action handler)
        {
            try { handler(); }
            catch (Exception e)
            {
                if (!RaiseError(e))
                    MessageBox.Show(e.ToString(), AddinName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal bool RaiseError(Exception e)
        {
            var args = new ADXErrorEventArgs(e);
            OnError?.Invoke(args);
            return args.Handled;
        }
    }

    public abstract class ADXComponent : Component
    {
        protected ADXComponent(IContainer container) { container.Add(this); }
        public string Caption { get; set; }
        public List<ADXComponent> Controls { get; } = new List<ADXComponent>();
        public Color ImageTransparentColor { get; set; }
    }

    public class ADXRibbonControl : ADXComponent
    {
        public ADXRibbonControl(IContainer container) : base(container) { }
        public string Id { get; set; }
        public ADXRibbons Ribbons { get; set; }
    }

    public class ADXRibbonTab : ADXRibbonControl { public ADXRibbonTab(IContainer c) : base(c) { } }
    public class ADXRibbonGroup : ADXRibbonControl { public ADXRibbonGroup(IContainer c) : base(c) { } }

    public class ADXRibbonBox : ADXRibbonControl
    {
        public ADXRibbonBox(IContainer c) : base(c) { }
        public ADXRibbonXBoxStyle BoxStyle { get; set; }
    }

    public class ADXRibbonButton : ADXRibbonControl, IRibbonControl
    {
        public ADXRibbonButton(IContainer c) : base(c) { }
        public Image Glyph { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public string ScreenTip { get; set; }
        public event ADXRibbonOnAction_EventHandler OnClick;
        internal void DoClick(ADXAddinModule module) { module.Raise(() => OnClick?.Invoke(this, this, false)); }
    }

    public class ADXCommandBarControl : ADXComponent
    {
        public ADXCommandBarControl(IContainer container) : base(container) { }
        public string ControlTag { get; set; }
        public int UpdateCounter { get; set; }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl { public ADXCommandBarPopup(IContainer c) : base(c) { } }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXCommandBarButton(IContainer c) : base(c) { }
        public bool BeginGroup { get; set; }
        public int Image { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public ADXMsoButtonStyle Style { get; set; }
        public string TooltipText { get; set; }
        public event ADXClick_EventHandler Click;
        internal void DoClick(ADXAddinModule module) { module.Raise(() => Click?.Invoke(this)); }
    }

    public class ADXCommandBar : ADXCommandBarControl
    {
        public ADXCommandBar(IContainer c) : base(c) { }
        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
    }

    public class ADXMainMenu : ADXCommandBar
    {
        public ADXMainMenu(IContainer c) : base(c) { }
        public ADXOfficeHostApp SupportedApp { get; set; }
    }
}

namespace AddinExpress.WD
{
    public class ADXErrorEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
        public bool Handled { get; set; }
    }
}
