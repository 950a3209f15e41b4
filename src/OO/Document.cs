/*
 * Puts a UNO text document behind the same IDocument interface as the Word wrappers, holding the
 * document object through the MSO AbstractObjectClass. Content, Sections and Tables come from the
 * document's getText, getTextSections and getTextTables methods. Pasting and inserting files go
 * through DynamicLink.DispatchHelper with dispatcher command URLs. The owning application is
 * stored at construction and returned by Parent.
 */
using System;
using System.Reflection;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.OO
{
    class Document : Lanrinix.WordConnector.MSO.AbstractObjectClass, IDocument
    {
        #region Private members

        IApplication parent;
        object missing = Missing.Value;

        #endregion

        public Document(object document, IApplication parent)
            : base(document)
        {
            this.parent = parent;
        }

        #region Document Members

        public void ClipboardPaste()
        {
            // Runs the dispatcher's .uno:Paste command against the document rather than calling a
            // paste method on a text object.
            DynamicLink.DispatchHelper(innerObject, ".uno:Paste");
        }

        public IBookmarks Bookmarks
        {
            get { return null; }
        }

        public ISentences Sentences
        {
            get { return null; }
        }

        public IWords Words
        {
            get { return null; }
        }

        public bool Saved
        {
            set
            {

            }
        }

        public IApplication Parent
        {
            get
            {
                return parent;
            }
        }

        public INames Names
        {
            get { return null; }
        }

        public IRange Range()
        {
            return null;
        }

        public IRange Range(int start, int end)
        {
            return null;
        }

        public IDocumentProperties CustomDocumentProperties
        {
            get { return null; }
        }

        public IFields Fields
        {
            get { return null; }

        }

        public void Save(string path)
        {
        }

        public void SaveAs(string FileName)
        {
            Save(FileName);
        }

        public void Close()
        {
        }

        public IRange AddInDocument(string path)
        {
            return null;
        }

        public void AddInDocumentEnd(string path)
        {
        }

        public void GoToBookMark(IBookmark bm)
        {
        }

        public IContent Content
        {
            // getText returns the document's text object, and the document itself is passed along
            // as the second argument to the OO Content.
            get { return new Content(DynamicLink.InvokeMethod(innerObject, "getText"), this); }
        }

        public ICharacters Characters
        {
            get { return null; }
        }

        public ISections Sections
        {
            // Each access calls getTextSections again and wraps the result in a new Sections.
            get { return new Sections(DynamicLink.InvokeMethod(innerObject, "getTextSections")); }
        }

        public IPageSetup PageSetup
        {
            get { return null; }
        }

        public ITables Tables
        {
            // Each access calls getTextTables again, so the returned Tables reflects the document
            // at that moment.
            get { return new Tables(DynamicLink.InvokeMethod(innerObject, "getTextTables")); }
        }

        /// <summary>
        /// Passes null as the backing object, so this Paragraphs has only the document reference to
        /// work from.
        /// </summary>
        public IParagraphs Paragraphs
        {
            get { return new Paragraphs(null, this); }
        }

        public IWindow ActiveWindow
        {
            get { return null; }
        }

        public long ComputeStatistics(int Statistic)
        {
            return -1;
        }

        public void Close(bool SaveChanges)
        {
        }

        public void InsertFile(string FileName)
        {
            object dispatcher = innerObject;
            // Sends .uno:InsertDoc with two property values: Name, which is the path after
            // DynamicLink.PathConverter, and FilterName "HTML (StarWriter)", so the file is
            // imported as HTML.
            DynamicLink.DispatchHelper(dispatcher, ".uno:InsertDoc", new object[] 
            {
                DynamicLink.AddPropertyValues("Name", DynamicLink.PathConverter(FileName)), 
                DynamicLink.AddPropertyValues("FilterName", "HTML (StarWriter)")
            });
        }

        public IShapes Shapes
        {
            //Declaration only
            get { return null; }
        }

        #endregion
    }

}
