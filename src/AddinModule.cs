using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// ReSharper disable InconsistentNaming
// ReSharper disable VirtualMemberCallInConstructor

namespace ForgetMeNotPlugin
{
    #region Read me for Add-in installation and setup information.
    // When run, the Add-in wizard prepared the registry for the Add-in.
    // At a later time, if the Add-in becomes unavailable for reasons such as:
    //   1) You moved this project to a computer other than which is was originally created on.
    //   2) You chose 'Yes' when presented with a message asking if you wish to remove the Add-in.
    //   3) Registry corruption.
    // you will need to re-register the Add-in by building the ForgetMeNotPlugin23AddinSetup project, 
    // right click the project in the Solution Explorer, then choose install.
    #endregion

    [Guid("B8F2A031-0CAC-4032-BC02-E68E0F365983"), ProgId("ForgetMeNotPlugin.AddinModule")]
    public class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        #region Add-in Express automatic code

        // Required by Add-in Express - do not modify.
        // The following methods should be called only from the Add-in Express wizard:
        // 1) GetContainer 
        // 2) AddinRegister
        // 3) AddinUnregister
        // 4) UninstallControls

        // Required by Add-in Express - do not modify
        // the method should be placed before other ADXEvents methods in the code module
        public override System.ComponentModel.IContainer GetContainer()
        {
            // The container is created lazily, so GetContainer also works if it is called before
            // InitializeComponent has run.
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }
        
        [System.Runtime.InteropServices.ComRegisterFunction()]
        public static void AddinRegister(Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
        }
        
        [System.Runtime.InteropServices.ComUnregisterFunction()]
        public static void AddinUnregister(Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
        }
        
        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        #endregion

        #region Private members

        // Reference to the current instance of the module
        public static AddinModule CurrentInstance
        {
            get
            {
                // This returns null when the current Add-in Express module is not an AddinModule.
                return AddinExpress.MSO.ADXAddinModule.CurrentInstance as AddinModule;
            }
        }

        // Ribbon definition interface, used to invalidate ribbon state (e.g. checked state of a toggle button) when needed
        private AddinExpress.MSO.IRibbonUI _ribbonUI;

        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public bool PanelInitializing { get; set; }

        // Is this plugin modifying the Ribbon? Used to prevent unnecessary re-initialization operations
        private bool _invalidatingRibbon;
        public bool InvalidatingRibbonControl
        {
            get { return _invalidatingRibbon; }
        }
        #endregion

        // Application host objects
        public Microsoft.Office.Interop.Word._Application WordApp
        {
            // Each getter returns null unless the host is that application, so only the branch
            // that matches HostType dereferences it.
            get { return HostApplication as Microsoft.Office.Interop.Word._Application; }
        }

        public Microsoft.Office.Interop.PowerPoint._Application PowerPointApp
        {
            get { return HostApplication as Microsoft.Office.Interop.PowerPoint._Application; }
        }

        #region Constructor

        public AddinModule()
        {
            // Visual styles are enabled before InitializeComponent, so the forms and controls
            // created afterwards use themed rendering.
            Application.EnableVisualStyles();
            InitializeComponent();
            // Please add any initialization code to the Initialize event handler

            // When loaded, initializing ribbon locale and data
            AddinInitialize += OnAddinInitialize;

            // These empty handlers subscribe to the task pane events without reacting to them.
            OnTaskPaneAfterCreate += delegate
            {
            };
            OnTaskPaneAfterShow += delegate
            {
            };
            OnTaskPaneBeforeCreate += delegate
            {
            };
            OnTaskPaneBeforeShow += delegate
            {
            };
            OfficeColorSchemeChanged += OnOfficeColorSchemeChanged;
        }

        #endregion

        #region Public methods

        public void About()
        {
            OpenAboutDialogue();
        }

        public void DocumentAnalysisWizard()
        {
            OpenDocumentAnalysisWizard();
        }
        #endregion

        #region Private methods

        // Refresh localized Add-in UI text
        private void LocalizeUi()
        {
            // Any failure while localizing is swallowed. The controls then keep the captions set
            // in InitializeComponent, and one failing call stops the calls that come after it.
            try
            {
                // General button group
                adxRibbonGroupMain.Caption = Properties.Resources.Ribbon_GroupTitle_General;

                // 1st button
                ForgetMeNotLib.AdxHelpers.LocalizeRibbonButton(adxRibbonButtonDocAnalysis, Properties.Resources.DocumentAnalysis_Title, Properties.Resources.DocumentAnalysis_Tooltip);

                // Help button group
                adxRibbonGroupHelp.Caption = Properties.Resources.Ribbon_GroupTitle_Help;

                // 1st button
                ForgetMeNotLib.AdxHelpers.LocalizeRibbonButton(adxRibbonButtonAbout, Properties.Resources.About_Title, Properties.Resources.About_Tooltip);

                // Command bar and menu buttons are not Ribbon buttons, so they are localized separately
                 ForgetMeNotLib.AdxHelpers.LocalizeCommandBarButton(adxCmdBarButtonDocAnalysis, Properties.Resources.DocumentAnalysis_Title, Properties.Resources.DocumentAnalysis_Tooltip);
                 // Each command bar and menu button is localized one by one, so a button added in
                 // InitializeComponent keeps its designer caption until a line for it is added
                 // here.
                 ForgetMeNotLib.AdxHelpers.LocalizeCommandBarButton(adxCmdBarButtonAbout, Properties.Resources.About_Title, Properties.Resources.About_Tooltip);
                 ForgetMeNotLib.AdxHelpers.LocalizeCommandBarButton(adxMenuButtonWordDocAnalysis, Properties.Resources.DocumentAnalysis_Title, Properties.Resources.DocumentAnalysis_Tooltip);
                 ForgetMeNotLib.AdxHelpers.LocalizeCommandBarButton(adxMenuButtonPpDocAnalysis, Properties.Resources.DocumentAnalysis_Title, Properties.Resources.DocumentAnalysis_Tooltip);
                 ForgetMeNotLib.AdxHelpers.LocalizeCommandBarButton(adxMenuButtonWordAbout, Properties.Resources.About_Title, Properties.Resources.About_Tooltip);
                 ForgetMeNotLib.AdxHelpers.LocalizeCommandBarButton(adxMenuButtonPpAbout, Properties.Resources.About_Title, Properties.Resources.About_Tooltip);
            }
            catch (Exception)
            {
                // ignore
            }

        }
        #endregion

        private ForgetMeNotLib.WizardDlg _wizardDlg;
        /// <summary>
        /// The value is 150 pixels.
        /// </summary>
        private const int _minPanelWidth = 150;

        private void OpenDocumentAnalysisWizard()
        {
            /*
             * This function opens the Forget-me-not Document Analysis Wizard, which is based on a Windows form. As
             * such, it behaves like a Windows dialogue, but this is in fact a UI interface for the plugin, and not
             * an integral part of it.
             * 
             * Only a single instance of the Analysis Wizard can be open at one time, much like a Task Pane
             * interface can be open only once, and this is mimicked by re-directing the user back into the
             * existing instance.
             */

            // Ensure that UI elements like message boxes display correctly on PCs that have multiple monitors,
            // particularly when the main screen has a lower DPI than all others set
            JaldeNia.UI.DpiAwareness.SetCorrectThreadDpiAwarenessContext();

            // Check if we already have an existing UI interface open, if so bring it back to front
            if (_wizardDlg != null)
            {
                // Only one wizard may be open: a second request brings the existing form to the
                // front and leaves it as it is, without re-reading the host's document state or
                // window handle.
                _wizardDlg.BringToFront();
                // all done here
                return;
            }
            // Open new instance of UI interface. It takes the single-instance slot only once it is set up,
            // so a host call that fails on the way leaves no hidden wizard behind.
            var wizardDlg = new ForgetMeNotLib.WizardDlg();
            // The handler is attached before Show so that closing the wizard always releases the
            // single-instance slot, even if the wizard closes very quickly.
            wizardDlg.FormClosed += OnAnalysisWizardFormClosed;

            // Initialize plugin for the right hosting application, and instantiate ForgetMeNotLib accordingly
            if (this.HostType == AddinExpress.MSO.ADXOfficeHostApp.ohaWord)
            {
                wizardDlg.AppObjectSupplierManager = new ForgetMeNotLib.AppObjectSupplierManager(new ForgetMeNotLib.AdxAppObjectSupplier(WordApp, this.HostType));
                // The current-document option depends on whether Word has an active document at
                // the moment the wizard is created, and it is not refreshed while the wizard stays
                // open.
                wizardDlg.UseCurrentDocumentOption =
                    JaldeNia.Office.Word.WordHelpers.CheckActiveDocument(
                        WordApp as Microsoft.Office.Interop.Word.Application, false);

                // Support multilingual wizard positioning
                wizardDlg.ParentApplicationWindowHandle = JaldeNia.Office.Word.WordHelpers.GetActiveWordWindowHandle(WordApp as Microsoft.Office.Interop.Word.Application);
            }
            else if (this.HostType == AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint)
            {
                wizardDlg.AppObjectSupplierManager = new ForgetMeNotLib.AppObjectSupplierManager(new ForgetMeNotLib.AdxAppObjectSupplier(PowerPointApp, this.HostType));
                wizardDlg.UseCurrentDocumentOption =
                    JaldeNia.Office.PowerPoint.PowerPointHelpers.CheckActivePresentation(
                        PowerPointApp as Microsoft.Office.Interop.PowerPoint.Application, false);

                // Support multilingual wizard positioning
                wizardDlg.ParentApplicationWindowHandle = JaldeNia.Office.PowerPoint.PowerPointHelpers.GetActivePowerPointWindowHandle(PowerPointApp as Microsoft.Office.Interop.PowerPoint.Application);
            }
            // Make it visible
            _wizardDlg = wizardDlg;
            _wizardDlg.Show();
        }

        private void OnAnalysisWizardFormClosed(object sender, FormClosedEventArgs e)
        {
            // The IsDisposed check keeps this handler from disposing a form that was already
            // disposed some other way.
            if ((_wizardDlg != null) && !_wizardDlg.IsDisposed)
                _wizardDlg.Dispose();

            // Clearing the field is what lets the next request create a new wizard. If it were
            // left set, OpenDocumentAnalysisWizard would keep calling BringToFront on a disposed
            // form.
            _wizardDlg = null;
        }

        // Opens the AboutBox window
        private void OpenAboutDialogue()
        {
            // Ensure that all UI elements like message boxes display correctly on multiple monitors, particularly when
            // the main screen has a lower DPI than other monitors
            JaldeNia.UI.DpiAwareness.SetCorrectThreadDpiAwarenessContext();

            // The about box is shown modally and then disposed. If ShowDialog throws, Dispose is
            // skipped and the exception reaches the click handler's catch.
            ForgetMeNotLib.AboutBox frm = new ForgetMeNotLib.AboutBox();
            if (this.HostType == AddinExpress.MSO.ADXOfficeHostApp.ohaWord)
            {
                // Support multilingual window positioning
                frm.ParentApplicationWindowHandle = JaldeNia.Office.Word.WordHelpers.GetActiveWordWindowHandle(WordApp as Microsoft.Office.Interop.Word.Application);
                
            }
            else if (this.HostType == AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint)
            {
                // Support multilingual window positioning
                frm.ParentApplicationWindowHandle = JaldeNia.Office.PowerPoint.PowerPointHelpers.GetActivePowerPointWindowHandle(PowerPointApp as Microsoft.Office.Interop.PowerPoint.Application);
            }
            // Open as modal window
            frm.ShowDialog();
            // All done here
            frm.Dispose();
        }


        #region Event handlers

        // This method is called when Add-in Express fires the OfficeColorSchemeChanged event.
        private void OnOfficeColorSchemeChanged(object sender, AddinExpress.MSO.OfficeColorScheme theme)
        {
        }

        private void OnAddinInitialize(object sender, EventArgs eventArgs)
        {
            // When plugin is loaded, shortly after instantiation of this class and its sub-controls, we
            // localize the user interface
            LocalizeUi();
        }
        
        /// <summary>
        /// Every click handler sends exceptions to the common handler, so an error never escapes
        /// into the host application's ribbon or command bar dispatch.
        /// </summary>
        private void OnRibbonAboutButtonClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            try
            {
                OpenAboutDialogue();
            }
            catch (Exception e)
            {
                ForgetMeNotLib.AppExceptionHandler.HandleException(e);
            }
        }

        private void OnRibbonDocumentAnalysisButtonClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            try
            {
                OpenDocumentAnalysisWizard();
            }
            catch (Exception e)
            {
                ForgetMeNotLib.AppExceptionHandler.HandleException(e);
            }
        }

        private void OnCommandBarButtonDocumentAnalysisClick(object sender)
        {
            try
            {
                OpenDocumentAnalysisWizard();
            }
            catch (Exception e)
            {
                ForgetMeNotLib.AppExceptionHandler.HandleException(e);
            }
        }

        private void OnCommandBarButtonAboutClick(object sender)
        {
            try
            {
                OpenAboutDialogue();
            }
            catch (Exception e)
            {
                ForgetMeNotLib.AppExceptionHandler.HandleException(e);
            }
        }
        
        private void AddinOnError(AddinExpress.MSO.ADXErrorEventArgs e)
        {
            // The error is only marked as handled when an exception is present. Otherwise Add-in
            // Express handles the event in its default way.
            if (e.ADXError != null)
            {
                ForgetMeNotLib.AppExceptionHandler.HandleException(e.ADXError);
                e.Handled = true;
            }
        }

        private void OnTaskPaneManagerError(object sender, AddinExpress.WD.ADXErrorEventArgs e)
        {
            // The same rule applies to task pane manager errors: Handled is set only when an
            // exception was passed to the common handler.
            if (e.Exception != null)
            {
                ForgetMeNotLib.AppExceptionHandler.HandleException(e.Exception);
                e.Handled = true;
            }
        }

        private void OnAddinStartupComplete(object sender, EventArgs e)
        {
        }

        private void RibbonLoaded(object sender, AddinExpress.MSO.IRibbonUI ribbon)
        {
            _ribbonUI = ribbon;
        }

        #region Ribbon

        // If needed, refresh the Ribbon toggle button checkboxes after external changes to the data
       public void UpdateRibbonToggleButton(string buttonId)
        {
            // A null button id or a ribbon that has not loaded yet is ignored silently. _ribbonUI
            // is only set once RibbonLoaded has run.
            if (buttonId == null)
                return;
            if (_ribbonUI != null)
            {
                // Set recursion blocker and refresh the provided button
                _invalidatingRibbon = true;
                // The flag is raised only for the duration of InvalidateControl, so ribbon
                // callbacks that run during that call can read InvalidatingRibbonControl and skip
                // reinitialising. The finally block resets it even if the call throws.
                try
                {
                    _ribbonUI.InvalidateControl(buttonId);
                }
                finally
                {
                    _invalidatingRibbon = false;
                }
            }
        }
        #endregion
        #endregion

        // ReSharper disable once RedundantOverridenMember
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes every ribbon, menu and command bar component,
            // plus the image list, because all of them were created with components as their
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        private System.ComponentModel.IContainer components;
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTabMain;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupMain;
        private AddinExpress.MSO.ADXRibbonBox adxRibbonBox1;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonDocAnalysis;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupHelp;
        private AddinExpress.MSO.ADXRibbonBox adxRibbonBox2;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonAbout;

        private AddinExpress.MSO.ADXMainMenu adxMainMenuWord;
        private AddinExpress.MSO.ADXCommandBarPopup adxMenuBarWordPopupFmn;
        private AddinExpress.MSO.ADXCommandBarButton adxMenuButtonWordDocAnalysis;
        private AddinExpress.MSO.ADXCommandBarButton adxMenuButtonWordAbout;
        private AddinExpress.MSO.ADXCommandBar adxCommandBar1;
        private AddinExpress.MSO.ADXCommandBarButton adxCmdBarButtonDocAnalysis;
        private AddinExpress.MSO.ADXCommandBarButton adxCmdBarButtonAbout;
        private ImageList imageList1;

        private AddinExpress.MSO.ADXMainMenu adxMainMenuPP;
        private AddinExpress.MSO.ADXCommandBarPopup adxMenuBarPpPopupFmn;
        private AddinExpress.MSO.ADXCommandBarButton adxMenuButtonPpDocAnalysis;
        private AddinExpress.MSO.ADXCommandBarButton adxMenuButtonPpAbout;

        /// <summary>
        /// Every command bar button that shows an icon uses Image index 0 of imageList1, which
        /// holds the single image keyed "fmn_16x16.bmp". Removing or reordering that image changes
        /// the icons on all of those buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxRibbonTabMain = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroupMain = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonBox1 = new AddinExpress.MSO.ADXRibbonBox(this.components);
            this.adxRibbonButtonDocAnalysis = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroupHelp = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonBox2 = new AddinExpress.MSO.ADXRibbonBox(this.components);
            this.adxRibbonButtonAbout = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxMainMenuWord = new AddinExpress.MSO.ADXMainMenu(this.components);
            this.adxMenuBarWordPopupFmn = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxMenuButtonWordDocAnalysis = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList1 = new ImageList(this.components);
            this.adxMenuButtonWordAbout = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBar1 = new AddinExpress.MSO.ADXCommandBar(this.components);
            this.adxCmdBarButtonDocAnalysis = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCmdBarButtonAbout = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxMainMenuPP = new AddinExpress.MSO.ADXMainMenu(this.components);
            this.adxMenuBarPpPopupFmn = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxMenuButtonPpDocAnalysis = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxMenuButtonPpAbout = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            // 
            // adxRibbonTabMain
            // 
            this.adxRibbonTabMain.Caption = "Forget-me-not";
            this.adxRibbonTabMain.Controls.Add(this.adxRibbonGroupMain);
            this.adxRibbonTabMain.Controls.Add(this.adxRibbonGroupHelp);
            this.adxRibbonTabMain.Id = "adxRibbonTab_d4a9cbfcf218449393732195b8d92a30";
            this.adxRibbonTabMain.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation)));
            // 
            // adxRibbonGroupMain
            // 
            this.adxRibbonGroupMain.Caption = "General";
            this.adxRibbonGroupMain.Controls.Add(this.adxRibbonBox1);
            this.adxRibbonGroupMain.Id = "adxRibbonGroup_88ebe70f8f5040dcb84afa358fb7aaf0";
            this.adxRibbonGroupMain.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupMain.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation)));
            // 
            // adxRibbonBox1
            // 
            this.adxRibbonBox1.Controls.Add(this.adxRibbonButtonDocAnalysis);
            this.adxRibbonBox1.Id = "adxRibbonBox_62743f1adcb24ec985ce720c4143ebc0";
            this.adxRibbonBox1.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation)));
            // 
            // adxRibbonButtonDocAnalysis
            // 
            this.adxRibbonButtonDocAnalysis.Caption = "Document Analysis";
            this.adxRibbonButtonDocAnalysis.Glyph = Properties.Resources.forget_me_not_32x32;
            this.adxRibbonButtonDocAnalysis.Id = "adxRibbonButton_d644bafc304749fc8f52155df804be39";
            this.adxRibbonButtonDocAnalysis.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonDocAnalysis.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation)));
            this.adxRibbonButtonDocAnalysis.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButtonDocAnalysis.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.OnRibbonDocumentAnalysisButtonClick);
            // 
            // adxRibbonGroupHelp
            // 
            this.adxRibbonGroupHelp.Caption = "More";
            this.adxRibbonGroupHelp.Controls.Add(this.adxRibbonBox2);
            this.adxRibbonGroupHelp.Id = "adxRibbonGroup_8d991eceb3d34342804800c75f20b702";
            this.adxRibbonGroupHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupHelp.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation)));
            // 
            // adxRibbonBox2
            // 
            this.adxRibbonBox2.BoxStyle = AddinExpress.MSO.ADXRibbonXBoxStyle.Vertical;
            this.adxRibbonBox2.Controls.Add(this.adxRibbonButtonAbout);
            this.adxRibbonBox2.Id = "adxRibbonBox_59eeb99b34b249fa978d63cc7cbe8644";
            this.adxRibbonBox2.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation)));
            // 
            // adxRibbonButtonAbout
            // 
            this.adxRibbonButtonAbout.Caption = "About Forget-me-not";
            this.adxRibbonButtonAbout.Id = "adxRibbonButton_2f6a37d6ccac4d949074ebc74f66ce21";
            this.adxRibbonButtonAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonAbout.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation)));
            this.adxRibbonButtonAbout.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.OnRibbonAboutButtonClick);
            // 
            // adxMainMenuWord
            // 
            this.adxMainMenuWord.CommandBarName = "Menu Bar";
            this.adxMainMenuWord.CommandBarTag = "b4082a52-cf07-4f11-ba07-25982de55fb2";
            this.adxMainMenuWord.Controls.Add(this.adxMenuBarWordPopupFmn);
            this.adxMainMenuWord.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.adxMainMenuWord.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.adxMainMenuWord.UpdateCounter = 16;
            // 
            // adxMenuBarWordPopupFmn
            // 
            this.adxMenuBarWordPopupFmn.Caption = "Forget-me-not";
            this.adxMenuBarWordPopupFmn.Controls.Add(this.adxMenuButtonWordDocAnalysis);
            this.adxMenuBarWordPopupFmn.Controls.Add(this.adxMenuButtonWordAbout);
            this.adxMenuBarWordPopupFmn.ControlTag = "dafd6efc-a801-4141-865f-8ad75357ebfe";
            this.adxMenuBarWordPopupFmn.UpdateCounter = 3;
            // 
            // adxMenuButtonWordDocAnalysis
            // 
            this.adxMenuButtonWordDocAnalysis.Caption = "Analyze Documents";
            this.adxMenuButtonWordDocAnalysis.ControlTag = "7d3ee2e5-01b7-43bc-b739-02582b73e771";
            this.adxMenuButtonWordDocAnalysis.Image = 0;
            this.adxMenuButtonWordDocAnalysis.ImageList = this.imageList1;
            this.adxMenuButtonWordDocAnalysis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.adxMenuButtonWordDocAnalysis.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxMenuButtonWordDocAnalysis.UpdateCounter = 10;
            this.adxMenuButtonWordDocAnalysis.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.OnCommandBarButtonDocumentAnalysisClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "fmn_16x16.bmp");
            // 
            // adxMenuButtonWordAbout
            // 
            this.adxMenuButtonWordAbout.BeginGroup = true;
            this.adxMenuButtonWordAbout.Caption = "About";
            this.adxMenuButtonWordAbout.ControlTag = "9508424d-e5e3-421b-9caf-7236fda3713b";
            this.adxMenuButtonWordAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxMenuButtonWordAbout.UpdateCounter = 6;
            this.adxMenuButtonWordAbout.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.OnCommandBarButtonAboutClick);
            // 
            // adxCommandBar1
            // 
            this.adxCommandBar1.CommandBarName = "Forget-me-not";
            this.adxCommandBar1.CommandBarTag = "0be3cb43-7002-402a-9bc6-1cf14801ba02";
            this.adxCommandBar1.Controls.Add(this.adxCmdBarButtonDocAnalysis);
            this.adxCommandBar1.Controls.Add(this.adxCmdBarButtonAbout);
            this.adxCommandBar1.SupportedApps = ((AddinExpress.MSO.ADXOfficeHostApp)(((AddinExpress.MSO.ADXOfficeHostApp.ohaExcel | AddinExpress.MSO.ADXOfficeHostApp.ohaWord) | AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint)));
            this.adxCommandBar1.UpdateCounter = 17;
            // 
            // adxCmdBarButtonDocAnalysis
            // 
            this.adxCmdBarButtonDocAnalysis.Caption = "Analyse Documents";
            this.adxCmdBarButtonDocAnalysis.ControlTag = "e0be45c9-c3b6-404f-9737-6f7dd3be2f3b";
            this.adxCmdBarButtonDocAnalysis.Image = 0;
            this.adxCmdBarButtonDocAnalysis.ImageList = this.imageList1;
            this.adxCmdBarButtonDocAnalysis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.adxCmdBarButtonDocAnalysis.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCmdBarButtonDocAnalysis.UpdateCounter = 9;
            this.adxCmdBarButtonDocAnalysis.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.OnCommandBarButtonDocumentAnalysisClick);
            // 
            // adxCmdBarButtonAbout
            // 
            this.adxCmdBarButtonAbout.BeginGroup = true;
            this.adxCmdBarButtonAbout.Caption = "About";
            this.adxCmdBarButtonAbout.ControlTag = "19d727a0-3b46-40b6-bbdb-f4cfdd8d93a5";
            this.adxCmdBarButtonAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCmdBarButtonAbout.UpdateCounter = 5;
            this.adxCmdBarButtonAbout.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.OnCommandBarButtonAboutClick);
            // 
            // adxMainMenuPP
            // 
            this.adxMainMenuPP.CommandBarName = "Menu Bar";
            this.adxMainMenuPP.CommandBarTag = "c03ba59d-5097-41fb-bbeb-6d3b3a4aca66";
            this.adxMainMenuPP.Controls.Add(this.adxMenuBarPpPopupFmn);
            this.adxMainMenuPP.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.adxMainMenuPP.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.adxMainMenuPP.UpdateCounter = 5;
            // 
            // adxMenuBarPpPopupFmn
            // 
            this.adxMenuBarPpPopupFmn.Caption = "Forget-me-not";
            this.adxMenuBarPpPopupFmn.Controls.Add(this.adxMenuButtonPpDocAnalysis);
            this.adxMenuBarPpPopupFmn.Controls.Add(this.adxMenuButtonPpAbout);
            this.adxMenuBarPpPopupFmn.ControlTag = "0642ec99-3b52-4b75-beff-3647f1d6464a";
            this.adxMenuBarPpPopupFmn.UpdateCounter = 2;
            // 
            // adxMenuButtonPpDocAnalysis
            // 
            this.adxMenuButtonPpDocAnalysis.Caption = "Analyze Documents";
            this.adxMenuButtonPpDocAnalysis.ControlTag = "447ef66c-6b39-425e-be00-e996fdf6ef73";
            this.adxMenuButtonPpDocAnalysis.Image = 0;
            this.adxMenuButtonPpDocAnalysis.ImageList = this.imageList1;
            this.adxMenuButtonPpDocAnalysis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.adxMenuButtonPpDocAnalysis.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxMenuButtonPpDocAnalysis.UpdateCounter = 8;
            this.adxMenuButtonPpDocAnalysis.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.OnCommandBarButtonDocumentAnalysisClick);
            // 
            // adxMenuButtonPpAbout
            // 
            this.adxMenuButtonPpAbout.BeginGroup = true;
            this.adxMenuButtonPpAbout.Caption = "About";
            this.adxMenuButtonPpAbout.ControlTag = "87d35512-6e61-41e5-bdb8-5deacb83b1c1";
            this.adxMenuButtonPpAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxMenuButtonPpAbout.UpdateCounter = 5;
            this.adxMenuButtonPpAbout.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.OnCommandBarButtonAboutClick);
            // 
            // AddinModule
            // 
            this.AddinName = "ForgetMeNotPlugin";
            this.SupportedApps = ((AddinExpress.MSO.ADXOfficeHostApp)((AddinExpress.MSO.ADXOfficeHostApp.ohaWord | AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint)));
            this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.OnAddinStartupComplete);
            this.OnError += new AddinExpress.MSO.ADXError_EventHandler(this.AddinOnError);
            this.OnRibbonLoaded += new AddinExpress.MSO.ADXRibbonLoaded_EventHandler(this.RibbonLoaded);
        }
        #endregion
    }
}
