/*
 * Wraps a late-bound Word document. The constructor reads Bookmarks, Sentences and Words once and
 * keeps those wrappers, while every other collection property reads the property again and returns
 * a new wrapper on each get. The Range methods and Names pass this document as the parent of what
 * they create. AddInDocument and AddInDocumentEnd switch the active window to master view, add a
 * file through the Subdocuments collection, expand it, call Delete on the collection and then set
 * print view.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;
using static Lanrinix.WordConnector.Consts;

namespace Lanrinix.WordConnector.MSO
{
    class Document : AbstractObjectClass, Interfaces.IDocument
    {
        /// <summary>
        /// The application passed to the constructor, returned by Parent as given. It is never read
        /// from Word.
        /// </summary>
        private IApplication parent;
        /// <summary>
        /// Passed for omitted optional COM arguments, so Range() lets Word use its defaults for
        /// start and end, which cover the whole document.
        /// </summary>
        object missing = System.Reflection.Missing.Value;
        public Document(object document, IApplication parent)
            : base(document)
        {
            // These three collections are read once here, so their properties return the same
            // wrapper for the whole life of this document object.
            marks = new Bookmarks(DynamicLink.InvokeGetProperty(document, "Bookmarks"));
            sentences = new Sentences(DynamicLink.InvokeGetProperty(document, "Sentences"));
            words = new Words(DynamicLink.InvokeGetProperty(document, "Words"));
            this.parent = parent;
            
        }

        private Bookmarks marks;
        private Sentences sentences;
        private Words words;

        public IBookmarks Bookmarks
        {
            get { return this.marks; }
        }

        public ISentences Sentences
        {
            get { return this.sentences; }
        }

        public IWords Words
        {
            get { return this.words; }
        }

        #region IDocument Members

        /// <summary>
        /// Write-only. With no getter, the saved flag cannot be read back through this wrapper.
        /// </summary>
        public bool Saved
        {
            set
            {
                DynamicLink.InvokeSetProperty(this.innerObject, "Saved", value);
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
            get 
            { 
                return new Names(DynamicLink.InvokeGetProperty(this.innerObject, "Names"), this); 
            }
        }

        public IRange Range()
        {
            object[] pars = new object[2] { missing, missing };
            object range = DynamicLink.InvokeMethod(this.innerObject, "Range", pars);
            return new Range(range, this);
        }
        /// <summary>
        /// Start and end are character positions passed unchanged. For example, Range(0, 5) covers
        /// the first five characters, since Word's end position is exclusive.
        /// </summary>
        public IRange Range( int start, int end )
        {
            object[] pars = new object[2] { start, end };
            object range = DynamicLink.InvokeMethod(this.innerObject, "Range", pars);
            return new Range(range, this);
        }
        public IDocumentProperties CustomDocumentProperties
        {
            get 
            { 
                return new CustomDocumentProperties(DynamicLink.InvokeGetProperty(this.innerObject, "CustomDocumentProperties")); 
            }
        }

        public IFields Fields
        {
            get 
            { 
                return new Fields(DynamicLink.InvokeGetProperty(this.innerObject, "Fields")); 
            }
        }

        /// <summary>
        /// Calls SaveAs with only the file name, so the format and every other option are left to
        /// Word's defaults.
        /// </summary>
        public void Save(string path)
        {
            DynamicLink.InvokeMethod(this.innerObject, "SaveAs", path );
        }

        /// <summary>
        /// Delegates to Save, so both names behave the same.
        /// </summary>
        public void SaveAs(string FileName)
        {
            this.Save( FileName );
        }

        /// <summary>
        /// An empty argument array leaves Word's own default for unsaved changes in force.
        /// Close(bool) passes the choice explicitly.
        /// </summary>
        public void Close()
        {
            DynamicLink.InvokeMethod(this.innerObject, "Close", new object[0]);
        }

        public IContent Content
        {
            get 
            { 
                return new Content(DynamicLink.InvokeGetProperty(this.innerObject, "Content")); 
            }
        }

        public IRange AddInDocument(string path)
        {
            object window = DynamicLink.InvokeGetProperty(this.innerObject, "ActiveWindow");
            object view = DynamicLink.InvokeGetProperty(window, "View");
            // The view type is set on the active window's View, so this acts on whichever window
            // is active. The window ends in print view whatever view it started in.
            DynamicLink.InvokeSetProperty(view, "Type", WdViewType.wdMasterView);

            object subDocs = DynamicLink.InvokeGetProperty(this.innerObject, "Subdocuments");
            object subDoc = DynamicLink.InvokeMethod(subDocs, "AddFromFile", path);
            DynamicLink.InvokeSetProperty(subDocs, "Expanded", true);
            // The subdocument's Range is read before Delete is called on the collection, so what
            // is returned depends on keeping these two steps in this order.
            object range = DynamicLink.InvokeGetProperty(subDoc, "Range");
            DynamicLink.InvokeMethod(subDocs, "Delete", null);

            DynamicLink.InvokeSetProperty(view, "Type", WdViewType.wdPrintView);
            // Unlike the Range methods, this Range gets no parent document.
            return new Range(range);
        }

        public void AddInDocumentEnd(string path)
        {
            object window = DynamicLink.InvokeGetProperty(this.innerObject, "ActiveWindow");
            object view = DynamicLink.InvokeGetProperty(window, "View");
            DynamicLink.InvokeSetProperty(view, "Type", WdViewType.wdMasterView);

            object subDocs = DynamicLink.InvokeGetProperty(this.innerObject, "Subdocuments");
            object selection = DynamicLink.InvokeGetProperty(window, "Selection");
            // EndKey with wdStory moves the selection to the end of the document, so the file is
            // added there.
            DynamicLink.InvokeMethod(selection, "EndKey", WdUnits.wdStory);
            DynamicLink.InvokeMethod(subDocs, "AddFromFile", path);
            DynamicLink.InvokeSetProperty(subDocs, "Expanded", true);
            DynamicLink.InvokeMethod(subDocs, "Delete", null);

            DynamicLink.InvokeSetProperty(view, "Type", WdViewType.wdPrintView);
        }

        public void GoToBookMark( IBookmark bm )
        {
            object window = DynamicLink.InvokeGetProperty(this.innerObject, "ActiveWindow");
            object selection = DynamicLink.InvokeGetProperty(window, "Selection");
            // Goto takes What, Which, Count and Name in that order. Which and Count are sent as
            // Missing, so only the bookmark's Name is used to find it.
            DynamicLink.InvokeMethod(selection, "Goto", WdGoToItem.wdGoToBookmark, System.Reflection.Missing.Value, System.Reflection.Missing.Value, bm.Name);
        }

        public ICharacters Characters
        {
            get 
            { 
                return new Characters(DynamicLink.InvokeGetProperty(this.innerObject, "Characters")); 
            }
        }

        public ISections Sections
        {
            get
            {
                return new Sections(DynamicLink.InvokeGetProperty(this.innerObject, "Sections"));
            }
        }

        public IPageSetup PageSetup
        {
            get 
            { 
                return new PageSetup(DynamicLink.InvokeGetProperty(this.innerObject, "PageSetup")); 
            }
        }

        public ITables Tables
        {
            get 
            { 
                return new Tables(DynamicLink.InvokeGetProperty(this.innerObject, "Tables")); 
            }
        }

        public IParagraphs Paragraphs
        {
            get 
            { 
                return new Paragraphs(DynamicLink.InvokeGetProperty(this.innerObject, "Paragraphs")); 
            }
        }

        public IWindow ActiveWindow
        {
            get 
            { 
                return new Window(DynamicLink.InvokeGetProperty(this.innerObject, "ActiveWindow")); 
            }
        }

        public long ComputeStatistics(int Statistic)
        {
            object[] objs = new object[1] { Statistic };
            // Statistic is passed as an int. Convert.ToInt64 accepts whatever numeric type Word
            // returns.
            object ret = DynamicLink.InvokeMethod(this.innerObject, "ComputeStatistics", objs);
            return Convert.ToInt64(ret);
        }

        public void Close(bool SaveChanges)
        {
            // True maps to saving and false to discarding changes, in both cases without Word's
            // prompt.
            DynamicLink.InvokeMethod(this.innerObject, "Close", SaveChanges);
        }

        public void InsertFile(string FileName)
        {
            // Reads ActiveWindow again and casts it to Window to reach its raw object, so the file
            // is inserted at that window's current selection rather than at a fixed position.
            object selection = DynamicLink.InvokeGetProperty(((ActiveWindow as Window).Object), "Selection");
            DynamicLink.InvokeMethod(selection, "InsertFile", FileName);
        }

        #endregion

        #region IDocument Members


        public IShapes Shapes
        {
            get
            {
                return new Shapes(DynamicLink.InvokeGetProperty(this.innerObject, "Shapes"));
            }
        }

        #endregion
    }
}
