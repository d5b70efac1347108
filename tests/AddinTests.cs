/*
 * These tests load the add-in into a HostWindow and work it through the same ribbon buttons,
 * command-bar items and menu entries a user would click, then check the wizard, the about box,
 * error handling and ribbon refreshes. xUnit builds a new instance for each test, so the
 * constructor registers the add-in and Dispose closes every form and unregisters it around each
 * one. Controls are found by walking the control tree and matching captions. Tests run one at a
 * time because they share the registry and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using ForgetMeNotLib;
using ForgetMeNotPlugin.Properties;
using Microsoft.Win32;
using OfficeHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ForgetMeNotPlugin.Tests
{
    // Each test registers the add-in, starts the stand-in host with it and works its UI as a user would.
    public class AddinTests : IDisposable
    {
        /// <summary>
        /// The add-in assembly's location, which registration writes as the CodeBase value that the
        /// registry test reads back.
        /// </summary>
        private static readonly string AddinPath = typeof(AddinModule).Assembly.Location;

        public AddinTests()
        {
            // Registration has to happen before a HostWindow is built, since the host looks up its
            // add-ins in the registry.
            HostWindow.Register(AddinPath, true);
        }

        public void Dispose()
        {
            // Newest forms close first, so the wizard closes before its host; the list is a
            // snapshot because closing a form removes it from OpenForms.
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                form.Close();
            HostWindow.Register(AddinPath, false);
        }

        private static HostWindow Start(string app, params string[] files)
        {
            // File names resolve under a data folder next to the test binaries.
            var host = new HostWindow(app, files.Select(f => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", f)).ToArray());
            host.Show();
            return host;
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Depth-first: each child comes before its own descendants, and nested controls at any
            // depth are included.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static Button RibbonButton(Form form, string caption)
        {
            // Single fails the test when no button, or more than one, has the caption.
            return All(form).OfType<Button>().Single(b => b.Text == caption);
        }

        private static ToolStripItem CommandBarItem(HostWindow host, string caption)
        {
            // The command bar is whichever ToolStrip is not the main menu, and exactly one such
            // strip must exist.
            return All(host).OfType<ToolStrip>().Single(s => s != host.MainMenuStrip).Items.Cast<ToolStripItem>().Single(i => i.Text == caption);
        }

        private static ToolStripItem MenuItem(HostWindow host, string caption)
        {
            // The main menu must hold exactly one top-level item, a popup whose drop-down holds
            // the add-in's entries.
            var popup = (ToolStripMenuItem)host.MainMenuStrip.Items.Cast<ToolStripItem>().Single();
            return popup.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption);
        }

        // Runs an action that opens a modal window, closes that window once it shows and returns it.
        private static Form CloseModal(Action open)
        {
            // Stays null unless a tick finds a modal form.
            Form shown = null;
            // A WinForms timer ticks on the UI thread, so it only runs while open() pumps
            // messages, for example inside ShowDialog; the 50 ms ticks poll until the dialog
            // appears.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The most recently opened modal form is taken.
                shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (shown == null)
                    return;
                timer.Stop();
                // The dialog's control texts are saved before closing so the caller can still
                // check them after the form is disposed.
                shown.Tag = string.Join("|", All(shown).Select(c => c.Text));
                shown.Close();
            };
            timer.Start();
            open();
            timer.Stop();
            return shown;
        }

        private static WizardDlg Wizard()
        {
            return Application.OpenForms.OfType<WizardDlg>().Single();
        }

        private static string[][] Analyse(WizardDlg wizard, string option)
        {
            // Each returned row is the item's sub-item texts, the first being the item text
            // itself, for example {"letter.docx", "Carol", "Sign here"}.
            All(wizard).OfType<RadioButton>().Single(r => r.Text == option).Checked = true;
            RibbonButton(wizard, "Analyse").PerformClick();
            return All(wizard).OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        private static void AssertCentredOver(Form host, Form form)
        {
            // Centres must match within 2 px across and 40 px down; for a host at Left 100 with
            // Width 800 and a form of Width 400 at Left 300, both centres are at 500, a difference
            // of 0.
            Assert.InRange(form.Left + form.Width / 2 - (host.Left + host.Width / 2), -2, 2);
            Assert.InRange(form.Top + form.Height / 2 - (host.Top + host.Height / 2), -40, 40);
        }

        [Fact]
        public void LoadLocalizesTheRibbonCommandBarAndMenuFromTheResources()
        {
            var host = Start("Word");
            // Exactly one add-in loads, and it is the module's CurrentInstance.
            Assert.Same(host.Addins.Single(), AddinModule.CurrentInstance);
            var groups = All(host).OfType<GroupBox>().Select(g => g.Text);
            Assert.Equal(new[] { Resources.Ribbon_GroupTitle_General, Resources.Ribbon_GroupTitle_Help }, groups);
            Assert.NotNull(RibbonButton(host, Resources.DocumentAnalysis_Title).Image);
            // Only checks that a single About button exists.
            RibbonButton(host, Resources.About_Title);
            var bar = CommandBarItem(host, Resources.DocumentAnalysis_Title);
            Assert.Equal(Resources.DocumentAnalysis_Tooltip, bar.ToolTipText);
            Assert.NotNull(bar.Image);
            Assert.Equal(Resources.About_Tooltip, CommandBarItem(host, Resources.About_Title).ToolTipText);
            Assert.Equal(Resources.About_Tooltip, MenuItem(host, Resources.About_Title).ToolTipText);
            Assert.Equal(Resources.DocumentAnalysis_Tooltip, MenuItem(host, Resources.DocumentAnalysis_Title).ToolTipText);
        }

        [Fact]
        public void RegisterRecordsTheAddinForWordAndPowerPointAndUnregisterRemovesIt()
        {
            foreach (var app in new[] { "Word", "PowerPoint" })
                using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\" + app + @"\Addins\ForgetMeNotPlugin.AddinModule"))
                    Assert.Equal(AddinPath, key.GetValue("CodeBase"));
            // A HostWindow that has only been constructed, not shown, already lists the registered
            // add-in.
            Assert.Single(new HostWindow("PowerPoint").Addins);
            HostWindow.Register(AddinPath, false);
            Assert.Empty(new HostWindow("Word").Addins);
            Assert.Empty(new HostWindow("PowerPoint").Addins);
        }

        [Fact]
        public void WizardListsTheCommentsOfTheActiveWordDocumentOrOfEveryOpenOne()
        {
            // letter.docx opens last, and the current-document analysis returns only its comment.
            var host = Start("Word", "report.docx", "letter.docx");
            RibbonButton(host, Resources.DocumentAnalysis_Title).PerformClick();
            var wizard = Wizard();
            AssertCentredOver(host, wizard);
            Assert.True(wizard.UseCurrentDocumentOption);
            Assert.Equal(new[] { new[] { "letter.docx", "Carol", "Sign here" } }, Analyse(wizard, "Current document"));
            var all = Analyse(wizard, "All open documents");
            // All documents are listed in the order they were opened, with each document's
            // comments in order.
            Assert.Equal(new[] { "report.docx|Alice|Check the figures", "report.docx|Bob|Which source is this?", "letter.docx|Carol|Sign here" },
                all.Select(row => string.Join("|", row)));
        }

        [Fact]
        public void WizardListsTheCommentsOfEverySlideFromThePowerPointMenu()
        {
            var host = Start("PowerPoint", "deck.pptx");
            MenuItem(host, Resources.DocumentAnalysis_Title).PerformClick();
            var rows = Analyse(Wizard(), "Current document");
            // Comments from every slide of the deck are gathered; Dave appears twice.
            Assert.Equal(new[] { "deck.pptx|Dave|Bigger title", "deck.pptx|Erin|Add a chart", "deck.pptx|Dave|Cite the data" },
                rows.Select(row => string.Join("|", row)));
        }

        [Fact]
        public void OnlyOneWizardIsOpenAndClosingItLetsANewOneOpen()
        {
            var host = Start("Word", "report.docx");
            CommandBarItem(host, Resources.DocumentAnalysis_Title).PerformClick();
            var first = Wizard();
            ((AddinModule)host.Addins[0]).DocumentAnalysisWizard();
            Assert.Same(first, Wizard());
            first.Close();
            // Closing disposes the wizard, which frees the slot for a new one.
            Assert.True(first.IsDisposed);
            MenuItem(host, Resources.DocumentAnalysis_Title).PerformClick();
            Assert.NotSame(first, Wizard());
            Wizard().Close();
            // A host call that fails while the wizard is set up leaves no hidden wizard holding the slot.
            var app = (HostApplication)host.Addins[0].HostApplication;
            // Without a window the set-up call fails, and an error box titled Forget-me-not
            // appears instead of the wizard.
            app.Window = null;
            Assert.Equal("Forget-me-not", CloseModal(() => RibbonButton(host, Resources.DocumentAnalysis_Title).PerformClick()).Text);
            app.Window = host;
            // After the window is restored, a new visible wizard must open.
            RibbonButton(host, Resources.DocumentAnalysis_Title).PerformClick();
            Assert.True(Wizard().Visible);
        }

        [Fact]
        public void WithNoDocumentOpenTheWizardSaysThereIsNothingToAnalyse()
        {
            var host = Start("Word");
            RibbonButton(host, Resources.DocumentAnalysis_Title).PerformClick();
            var wizard = Wizard();
            // With no document open, the current-document option starts unset and the analysis
            // yields no rows.
            Assert.False(wizard.UseCurrentDocumentOption);
            Assert.Empty(Analyse(wizard, "All open documents"));
            Assert.Contains("There is no open document to analyse.", All(wizard).Select(c => c.Text));
        }

        [Fact]
        public void AboutShowsTheProductAndVersionOverTheHostAndIsDisposedAfterwards()
        {
            var host = Start("PowerPoint");
            // The About box is modal, so CloseModal closes it and returns it.
            var about = CloseModal(() => RibbonButton(host, Resources.About_Title).PerformClick());
            Assert.IsType<AboutBox>(about);
            // The control texts saved in Tag must contain the product name, a newline and the
            // assembly version.
            Assert.Contains("Forget-me-not" + Environment.NewLine + "Version " + typeof(AddinModule).Assembly.GetName().Version, (string)about.Tag);
            AssertCentredOver(host, about);
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void OnErrorIsHandledOnlyWithAnException()
        {
            var module = Start("Word").Addins[0];
            var handled = false;
            // Handling an exception shows a modal box titled Forget-me-not and returns true.
            var box = CloseModal(() => handled = module.RaiseError(new InvalidOperationException("Broken")));
            Assert.True(handled);
            Assert.Equal("Forget-me-not", box.Text);
            // A null error returns false; any modal box here would block the test, since it runs
            // outside CloseModal.
            Assert.False(module.RaiseError(null));
        }

        [Fact]
        public void UpdateRibbonToggleButtonRefreshesAKnownControlAndIgnoresNullOrAnUnloadedRibbon()
        {
            var host = Start("Word");
            var module = (AddinModule)host.Addins[0];
            // The About button component is found by caption so its Id can be passed to the
            // refresh.
            var about = module.GetContainer().Components.OfType<ADXRibbonButton>().Single(b => b.Caption == Resources.About_Title);
            about.Caption = "Renamed";
            // The refresh redraws the ribbon button with the changed caption.
            module.UpdateRibbonToggleButton(about.Id);
            RibbonButton(host, "Renamed");
            module.UpdateRibbonToggleButton(null);
            // An unknown Id throws ArgumentException, yet the invalidating flag must still be
            // cleared afterwards.
            Assert.Throws<ArgumentException>(() => module.UpdateRibbonToggleButton("unknown"));
            Assert.False(module.InvalidatingRibbonControl);
            // A module never loaded into a host ignores the refresh without throwing.
            using (var unloaded = new AddinModule())
                unloaded.UpdateRibbonToggleButton(about.Id);
        }
    }
}
