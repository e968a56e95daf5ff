// Stand-in for Visio's Documents: opens the stand-in's stencils and templates, plain text files
// with one master name a line.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
    public class Documents : IVDocuments
    {
        private readonly Application app;
        private readonly List<Document> documents = new List<Document>();

        internal Documents(Application app)
        {
            this.app = app;
        }

        public Document OpenEx(string FileName, short Flags)
        {
            Document document = new Document(new Masters(Application.InContentFolder(FileName)));
            documents.Add(document);
            return document;
        }

        /// <summary>
        /// A new drawing with the template's masters and one page, which becomes the active page in
        /// a new active window.
        /// </summary>
        public Document AddEx(string FileName, VisMeasurementSystem MeasurementSystem = VisMeasurementSystem.visMSDefault, int Flags = 0, int LangID = 0)
        {
            Document drawing = OpenEx(FileName, 0);
            app.ActivePage = new Page();
            app.ActiveWindow = new Window();
            return drawing;
        }

        public IEnumerator GetEnumerator()
        {
            return documents.GetEnumerator();
        }
    }
}
