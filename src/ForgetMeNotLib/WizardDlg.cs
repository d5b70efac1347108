/*
 * Lets the user choose between the current document and all open documents. On Analyse, it fills a
 * three-column list with the rows that AppObjectSupplierManager returns and sums them up in a
 * status line. Set AppObjectSupplierManager before the first Analyse click. Set
 * ParentApplicationWindowHandle before Show, which makes the host window the owner of this
 * modeless form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ForgetMeNotLib
{
    // The Document Analysis wizard: lists each comment left in the current document, or in every
    // open document.
    public class WizardDlg : Form
    {
        private readonly RadioButton _currentDocument = new RadioButton { Text = "Current document", AutoSize = true };
        /// <summary>
        /// All open documents starts checked, so the wizard reads every document until
        /// UseCurrentDocumentOption is set to true.
        /// </summary>
        private readonly RadioButton _allDocuments = new RadioButton { Text = "All open documents", AutoSize = true, Checked = true };
        private readonly ListView _comments = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
        private readonly Label _status = new Label { Dock = DockStyle.Bottom, Height = 24 };

        public WizardDlg()
        {
            Text = "Document Analysis";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(560, 320);
            var analyse = new Button { Text = "Analyse", AutoSize = true };
            analyse.Click += delegate { Analyse(); };
            var options = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            options.Controls.AddRange(new Control[] { _currentDocument, _allDocuments, analyse });
            _comments.Columns.Add("Document", 150);
            _comments.Columns.Add("Author", 120);
            _comments.Columns.Add("Comment", 270);
            // The list that fills the form is added first. WinForms docks from the last-added
            // control back, so the status line and the options bar claim their edges before the
            // list takes what is left.
            Controls.Add(_comments);
            Controls.Add(options);
            Controls.Add(_status);
        }

        public AppObjectSupplierManager AppObjectSupplierManager { get; set; }
        public IntPtr ParentApplicationWindowHandle { get; set; }

        // The current-document option is offered only when the host has an active document.
        public bool UseCurrentDocumentOption
        {
            get { return _currentDocument.Enabled; }
            set
            {
                // Setting false disables and unchecks the current-document option and checks all
                // documents. Setting true checks it, so the next Analyse reads only the active
                // document.
                _currentDocument.Enabled = _currentDocument.Checked = value;
                _allDocuments.Checked = !value;
            }
        }

        public new void Show()
        {
            Show(new HostWindowHandle(ParentApplicationWindowHandle));
        }

        private void Analyse()
        {
            int documentCount;
            var comments = AppObjectSupplierManager.AnalyseComments(_currentDocument.Checked, out documentCount);
            // Clearing first makes a repeated Analyse replace the rows instead of appending to
            // them.
            _comments.Items.Clear();
            foreach (var comment in comments)
                _comments.Items.Add(new ListViewItem(comment));
            // The count of documents is tested before the count of comments, so an empty host gets
            // its own message. Two documents holding three comments read "3 comment(s) found in 2
            // document(s)."
            if (documentCount == 0)
                _status.Text = "There is no open document to analyse.";
            else if (comments.Count == 0)
                _status.Text = "No comments were found in the analysed documents.";
            else
                _status.Text = comments.Count + " comment(s) found in " + documentCount + " document(s).";
        }
    }
}
