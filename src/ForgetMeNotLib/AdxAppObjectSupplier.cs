using System.Collections.Generic;
using System.Linq;
using AddinExpress.MSO;
using JaldeNia.Office.PowerPoint;
using JaldeNia.Office.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Word = Microsoft.Office.Interop.Word;

namespace ForgetMeNotLib
{
    // Reads the documents and their comments through the object model of the host that Add-in
    // Express connected the add-in to.
    public class AdxAppObjectSupplier
    {
        private readonly object _application;
        private readonly ADXOfficeHostApp _hostType;

        public AdxAppObjectSupplier(object application, ADXOfficeHostApp hostType)
        {
            _application = application;
            _hostType = hostType;
        }

        // The active document or presentation, or every open one; none when nothing is open.
        public List<object> GetDocuments(bool activeOnly)
        {
            var documents = new List<object>();
            var word = _application as Word.Application;
            var powerPoint = _application as PowerPoint.Application;
            if (_hostType == ADXOfficeHostApp.ohaWord && !activeOnly)
                documents.AddRange(word.Documents.Cast<object>());
            else if (_hostType == ADXOfficeHostApp.ohaWord && WordHelpers.CheckActiveDocument(word, false))
                documents.Add(word.ActiveDocument);
            else if (_hostType == ADXOfficeHostApp.ohaPowerPoint && !activeOnly)
                documents.AddRange(powerPoint.Presentations.Cast<object>());
            else if (_hostType == ADXOfficeHostApp.ohaPowerPoint && PowerPointHelpers.CheckActivePresentation(powerPoint, false))
                documents.Add(powerPoint.ActivePresentation);
            return documents;
        }

        // Document name, author and text of each comment; in PowerPoint those of every slide.
        public IEnumerable<string[]> GetComments(object document)
        {
            var wordDocument = document as Word.Document;
            if (wordDocument != null)
                return wordDocument.Comments.Cast<Word.Comment>().Select(c => new[] { wordDocument.Name, c.Author, c.Range.Text });
            var presentation = (PowerPoint.Presentation)document;
            return presentation.Slides.Cast<PowerPoint.Slide>().SelectMany(s => s.Comments.Cast<PowerPoint.Comment>())
                .Select(c => new[] { presentation.Name, c.Author, c.Text });
        }
    }
}
