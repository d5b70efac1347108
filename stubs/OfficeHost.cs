// Stand-in for the Office host program: plays Word or PowerPoint for the add-ins registered for it
// (ribbon tab, command bars, Menu Bar, IRibbonUI), opens .docx / .pptx files through
// DocumentFormat.OpenXml behind the interop stand-in, and does regasm's part for an add-in assembly.
//   OfficeHost word|powerpoint [file ...]      OfficeHost register|unregister <add-in assembly>
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Win32;
using P = DocumentFormat.OpenXml.Presentation;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Word = Microsoft.Office.Interop.Word;

namespace OfficeHost
{
    public class HostWindow : Form, IRibbonUI
    {
        private readonly Dictionary<string, Action> _ribbonControls = new Dictionary<string, Action>();
        private readonly ToolTip _toolTip = new ToolTip();

        public HostWindow(string appName, params string[] files)
        {
            var hostType = (ADXOfficeHostApp)Enum.Parse(typeof(ADXOfficeHostApp), "oha" + appName, true);
            var app = hostType == ADXOfficeHostApp.ohaWord ? (HostApplication)new WordApplication() : new PowerPointApplication();
            app.Window = this;
            foreach (var file in files)
                app.Documents.Add(hostType == ADXOfficeHostApp.ohaWord ? (object)new WordDocument(file) : new PowerPointPresentation(file));
            Text = string.Join(", ", files.Select(Path.GetFileName).Concat(new[] { hostType.ToString().Substring(3) }));
            Size = new System.Drawing.Size(800, 500);
            var ribbon = new TabControl { Dock = DockStyle.Top, Height = 140 };
            var menuBar = new MenuStrip { Text = "Menu Bar" };
            Controls.Add(ribbon);
            using (var key = Registry.CurrentUser.OpenSubKey(ADXAddinModule.AddinsKey(hostType)))
                foreach (var name in key?.GetSubKeyNames() ?? new string[0])
                    using (var addin = key.OpenSubKey(name))
                    {
                        // Only LoadBehavior 3 is loaded here. Office also acts on other values,
                        // such as 9 for load on demand, which this host skips.
                        if ((int)addin.GetValue("LoadBehavior", 0) != 3)
                            continue;
                        // Office creates a COM add-in by COM activation of its registered class.
                        // Here the assembly is loaded from the CodeBase path and the class is
                        // created by reflection, without COM.
                        var module = (ADXAddinModule)Assembly.LoadFrom((string)addin.GetValue("CodeBase")).CreateInstance((string)addin.GetValue("Class"));
                        module.Connect(app, hostType);
                        foreach (IComponent component in module.GetContainer().Components)
                        {
                            var tab = component as ADXRibbonTab;
                            var bar = component as ADXCommandBar;
                            if (tab != null && (tab.Ribbons & (hostType == ADXOfficeHostApp.ohaWord ? ADXRibbons.msrWordDocument : ADXRibbons.msrPowerPointPresentation)) != 0)
                                ribbon.TabPages.Add((TabPage)RibbonControl(module, tab));
                            else if (bar != null && bar.SupportedApps.HasFlag(hostType))
                            {
                                // A main menu adds its controls to the host's own Menu Bar; a command bar is a bar of its own.
                                var strip = bar is ADXMainMenu ? menuBar : new ToolStrip { Text = bar.CommandBarName };
                                strip.Items.AddRange(CommandBarItems(module, bar.Controls, strip == menuBar));
                                // Office versions with the ribbon show legacy command bars and
                                // menus on an Add-ins tab. Here each command bar becomes its own
                                // tool strip docked on the form.
                                Controls.Add(strip);
                            }
                        }
                        module.RibbonLoaded(this);
                        Addins.Add(module);
                    }
            Controls.Add(menuBar);
            menuBar.SendToBack();
            MainMenuStrip = menuBar;
            foreach (var module in Addins)
                module.StartupComplete();
        }

        public List<ADXAddinModule> Addins { get; } = new List<ADXAddinModule>();

        // Closing the host disconnects its add-ins.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Addins.ForEach(module => module.Dispose());
        }

        // Re-reads the control as Office does; an id it does not know is an error.
        public void InvalidateControl(string controlID)
        {
            if (!_ribbonControls.ContainsKey(controlID))
                throw new ArgumentException("No ribbon control has the id " + controlID, nameof(controlID));
            _ribbonControls[controlID]();
        }

        private Control RibbonControl(ADXAddinModule module, ADXRibbonControl control)
        {
            Control shown;
            var button = control as ADXRibbonButton;
            if (button != null)
            {
                shown = new Button { AutoSize = true, Image = button.Glyph, TextImageRelation = button.Size == ADXRibbonXControlSize.Large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText };
                shown.Click += delegate { button.DoClick(module); };
            }
            else
            {
                var box = control as ADXRibbonBox;
                var panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = box?.BoxStyle == ADXRibbonXBoxStyle.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight };
                foreach (ADXRibbonControl child in control.Controls)
                    panel.Controls.Add(RibbonControl(module, child));
                shown = control is ADXRibbonTab ? new TabPage() : box == null ? new GroupBox { Width = 200 } : null;
                shown?.Controls.Add(panel);
                shown = shown ?? panel;
            }
            shown.Name = control.Id;
            Action read = () =>
            {
                shown.Text = control.Caption;
                _toolTip.SetToolTip(shown, button?.ScreenTip);
            };
            read();
            _ribbonControls[control.Id] = read;
            return shown;
        }

        private static ToolStripItem[] CommandBarItems(ADXAddinModule module, List<ADXComponent> controls, bool menu)
        {
            var items = new List<ToolStripItem>();
            foreach (ADXCommandBarControl control in controls)
            {
                var button = control as ADXCommandBarButton;
                if (button != null && button.BeginGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                var item = menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
                item.Name = control.ControlTag;
                item.Text = control.Caption;
                if (button == null)
                    ((ToolStripMenuItem)item).DropDownItems.AddRange(CommandBarItems(module, control.Controls, true));
                else
                {
                    item.ToolTipText = button.TooltipText;
                    if (button.ImageList != null && button.Image >= 0)
                        item.Image = button.ImageList.Images[button.Image];
                    item.Click += delegate { button.DoClick(module); };
                }
                items.Add(item);
            }
            return items.ToArray();
        }

        [STAThread]
        public static void Main(string[] args)
        {
            if (args[0] == "register" || args[0] == "unregister")
            {
                Register(args[1], args[0] == "register");
                return;
            }
            Application.EnableVisualStyles();
            Application.Run(new HostWindow(args[0], args.Skip(1).ToArray()));
        }

        // regasm's part: calls the [ComRegisterFunction] or [ComUnregisterFunction] methods of the
        // assembly's public types.
        public static void Register(string assemblyPath, bool register)
        {
            // Unlike regasm, which also writes COM class entries for the assembly's types, this
            // stub only runs the register or unregister functions.
            var attribute = register ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);
            foreach (var type in Assembly.LoadFrom(assemblyPath).GetExportedTypes())
                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                    if (method.IsDefined(attribute))
                        method.Invoke(null, new object[] { type });
        }
    }

    // Documents, presentations, slides and comments alike are read through foreach and Count.
    internal class Items : List<object>, Word.Documents, Word.Comments, PowerPoint.Presentations, PowerPoint.Slides, PowerPoint.Comments { }

    internal abstract class HostApplication
    {
        /// <summary>
        /// Serves as Word's Documents and PowerPoint's Presentations collection. It is a List
        /// indexed from 0, whereas Office collections index from 1.
        /// </summary>
        internal readonly Items Documents = new Items();
        internal Form Window;

        // The last document opened is the active one; with none, Office throws.
        protected object Active
        {
            // Word's ActiveDocument follows the focused window instead.
            get { return Documents.Count > 0 ? Documents[Documents.Count - 1] : throw new COMException("This command is not available because no document is open."); }
        }

        protected int WindowHandle
        {
            get { return (int)Window.Handle; }
        }
    }

    internal class WordApplication : HostApplication, Word.Application, Word.Window
    {
        Word.Documents Word._Application.Documents => Documents;
        public Word.Document ActiveDocument => (Word.Document)Active;
        /// <summary>
        /// The application itself is the only window, so every document shares the host form's
        /// handle, whereas Word gives each document its own window.
        /// </summary>
        public Word.Window ActiveWindow => this;
        public int Hwnd => WindowHandle;
    }

    internal class PowerPointApplication : HostApplication, PowerPoint.Application
    {
        public PowerPoint.Presentations Presentations => Documents;
        public PowerPoint.Presentation ActivePresentation => (PowerPoint.Presentation)Active;
        public int HWND => WindowHandle;
    }

    internal class Note : Word.Comment, Word.Range, PowerPoint.Comment
    {
        public Note(string author, string text)
        {
            Author = author;
            Text = text;
        }

        public string Author { get; }
        public string Text { get; }
        public Word.Range Range => this;
    }

    internal class WordDocument : Word.Document
    {
        private readonly Items _comments = new Items();

        public WordDocument(string path)
        {
            Name = Path.GetFileName(path);
            using (var document = WordprocessingDocument.Open(path, false))
                foreach (var comment in document.MainDocumentPart.WordprocessingCommentsPart?.Comments.Elements<W.Comment>() ?? Enumerable.Empty<W.Comment>())
                    _comments.Add(new Note(comment.Author, comment.InnerText));
        }

        public string Name { get; }
        public Word.Comments Comments => _comments;
    }

    internal class PowerPointPresentation : PowerPoint.Presentation
    {
        private readonly Items _slides = new Items();

        public PowerPointPresentation(string path)
        {
            Name = Path.GetFileName(path);
            using (var document = PresentationDocument.Open(path, false))
            {
                var part = document.PresentationPart;
                var authors = part.CommentAuthorsPart?.CommentAuthorList.Elements<P.CommentAuthor>().ToDictionary(a => a.Id.Value, a => a.Name.Value);
                foreach (var id in part.Presentation.SlideIdList.Elements<P.SlideId>())
                {
                    var slide = new PowerPointSlide();
                    foreach (var comment in ((SlidePart)part.GetPartById(id.RelationshipId)).SlideCommentsPart?.CommentList.Elements<P.Comment>() ?? Enumerable.Empty<P.Comment>())
                        slide.Notes.Add(new Note(authors[comment.AuthorId.Value], comment.Text.Text));
                    _slides.Add(slide);
                }
            }
        }

        public string Name { get; }
        public PowerPoint.Slides Slides => _slides;
    }

    internal class PowerPointSlide : PowerPoint.Slide
    {
        internal readonly Items Notes = new Items();
        public PowerPoint.Comments Comments => Notes;
    }
}
