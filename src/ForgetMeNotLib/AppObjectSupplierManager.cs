using System.Collections.Generic;

namespace ForgetMeNotLib
{
    public class AppObjectSupplierManager
    {
        private readonly AdxAppObjectSupplier _supplier;

        public AppObjectSupplierManager(AdxAppObjectSupplier supplier)
        {
            _supplier = supplier;
        }

        // Analyses the current document, or every open document: one row per comment left in them
        // (document name, author, comment text). documentCount tells how many documents were read.
        public List<string[]> AnalyseComments(bool currentDocumentOnly, out int documentCount)
        {
            var documents = _supplier.GetDocuments(currentDocumentOnly);
            documentCount = documents.Count;
            var comments = new List<string[]>();
            foreach (var document in documents)
                comments.AddRange(_supplier.GetComments(document));
            return comments;
        }
    }
}
