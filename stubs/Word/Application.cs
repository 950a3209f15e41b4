// Stand-in for Microsoft Word's Application, Documents, Window (with its View) and Subdocuments.
// It keeps the open documents in memory, the application flags, and Word's clipboard as a static
// text that only a test or the example sets.
using System;
using System.Collections.Generic;

namespace Word
{
    public class Application
    {
        /// <summary>Word's clipboard; Range.Paste inserts it.</summary>
        public static string Clipboard;

        internal readonly List<Document> documents = new List<Document>();
        internal int created;
        Document active;

        public Application()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; private set; }
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; } = true;
        public bool DisplayAlerts { get; set; } = true;
        public bool Active { get; private set; }
        public bool HasQuit { get; private set; }

        public Document ActiveDocument
        {
            get
            {
                if (active == null) throw new InvalidOperationException("This command is not available because no document is open.");
                return active;
            }
            internal set { active = value; }
        }

        public void Activate()
        {
            Active = true;
        }

        /// <summary>Closes every document without saving.</summary>
        public void Quit()
        {
            documents.Clear();
            active = null;
            HasQuit = true;
        }
    }

    public class Documents : Collection
    {
        readonly Application application;

        public Documents(Application application)
            : base(application.documents)
        {
            this.application = application;
        }

        public Document Add()
        {
            return Open(new Document(application, null));
        }

        /// <summary>A new document with the content of a template file.</summary>
        public Document Add(string template)
        {
            return Open(new Document(application, template));
        }

        /// <summary>Names a new document DocumentN and makes it the active one.</summary>
        Document Open(Document document)
        {
            document.Name = "Document" + ++application.created;
            document.ActiveWindow.Caption = document.Name;
            application.documents.Add(document);
            application.ActiveDocument = document;
            return document;
        }

        protected override string NameOf(object item)
        {
            return ((Document)item).Name;
        }
    }

    /// <summary>A document's window; it serves as its own View.</summary>
    public class Window
    {
        internal const int MasterView = 5;
        readonly Document document;

        public Window(Document document)
        {
            this.document = document;
            Type = 3;
        }

        public string Caption { get; set; }
        public Window View { get { return this; } }
        /// <summary>Word's view code, such as 3 for print view and 5 for master view.</summary>
        public object Type { get; set; }
        public Range Selection { get { return document.Selection; } }
    }

    /// <summary>
    /// Files inserted in master view; Delete drops the subdocuments and keeps their text.
    /// </summary>
    public class Subdocuments : Collection
    {
        readonly Document document;
        readonly List<Block> subdocuments;

        Subdocuments(Document document, List<Block> subdocuments)
            : base(subdocuments)
        {
            this.document = document;
            this.subdocuments = subdocuments;
        }

        internal Subdocuments(Document document) : this(document, new List<Block>()) { }

        public bool Expanded { get; set; }

        /// <summary>Inserts the file at the selection; the subdocument is a range over it.</summary>
        public Block AddFromFile(string name)
        {
            if (Convert.ToInt32(document.ActiveWindow.Type) != Window.MasterView)
                throw new InvalidOperationException("Subdocuments can be added only in master view.");
            Range selection = document.Selection;
            var subdocument = new Block(document.InsertFile(selection.Start, selection.End, name));
            subdocuments.Add(subdocument);
            return subdocument;
        }

        public void Delete()
        {
            subdocuments.Clear();
        }
    }
}
