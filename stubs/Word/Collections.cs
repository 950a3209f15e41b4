// Stand-in for Microsoft Word's collections and the small objects in them: bookmarks, custom
// document properties, fields, paragraphs, sections with their page setup and headers, table
// columns and rows, pictures, text boxes and fonts. Each keeps its state in its document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Word
{
    /// <summary>A Word collection: Item counts from 1, or takes a name.</summary>
    public class Collection
    {
        readonly Func<IList> items;

        public Collection(Func<IList> items)
        {
            this.items = items;
        }

        public Collection(IList items) : this(() => items) { }

        protected Collection() { }

        internal virtual IList Items { get { return items(); } }
        public int Count { get { return Items.Count; } }
        public object Last { get { return Items[Items.Count - 1]; } }

        public object Item(object index)
        {
            IList list = Items;
            string name = index as string;
            if (name == null) return list[Convert.ToInt32(index) - 1];
            foreach (object item in list)
                if (SameName(NameOf(item), name)) return item;
            // Here a name that matches nothing throws ArgumentException, and a number out of range
            // throws the list's ArgumentOutOfRangeException, where Word raises a COMException in
            // both cases.
            throw new ArgumentException("The requested member of the collection does not exist: " + name);
        }

        protected virtual string NameOf(object item)
        {
            return null;
        }

        /// <summary>Word's names match in any case.</summary>
        internal static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }

    #region Bookmarks

    /// <summary>Bookmarks in document order; names starting with '_' are hidden.</summary>
    public class Bookmarks : Collection
    {
        readonly Document document;

        public Bookmarks(Document document)
        {
            this.document = document;
        }

        public bool ShowHidden { get; set; }

        internal override IList Items
        {
            get { return document.bookmarks.Where(b => ShowHidden || !b.Name.StartsWith("_")).OrderBy(b => b.span.Start).ToList(); }
        }

        public Bookmark Add(string name, object range)
        {
            Range at = range as Range;
            if (at == null || at.story != document) throw new ArgumentException("The range must be in this document.");
            if (!Regex.IsMatch(name, @"^[\p{L}_]\w{0,39}$")) throw new ArgumentException("Bad bookmark name: " + name);
            document.bookmarks.RemoveAll(b => SameName(b.Name, name));
            var mark = new Bookmark(document, name, new Range(document, at.Start, at.End));
            document.bookmarks.Add(mark);
            return mark;
        }

        public bool Exists(string name)
        {
            return document.bookmarks.Any(b => SameName(b.Name, name));
        }

        internal Bookmark Find(string name)
        {
            return document.bookmarks.First(b => SameName(b.Name, name));
        }

        protected override string NameOf(object item)
        {
            return ((Bookmark)item).Name;
        }
    }

    public class Bookmark
    {
        readonly Document document;
        internal readonly Range span;

        internal Bookmark(Document document, string name, Range span)
        {
            this.document = document;
            Name = name;
            this.span = span;
        }

        /// <summary>
        /// Name can be set in this stub; Word's Bookmark.Name is read-only.
        /// </summary>
        public string Name { get; set; }
        public Range Range { get { return new Range(document, span.Start, span.End); } }
        public bool Empty { get { return span.Start == span.End; } }
        public int Index { get { return document.Bookmarks.Items.IndexOf(this) + 1; } }
        /// <summary>As a Name, a bookmark refers to itself.</summary>
        public Bookmark RefersToBookmark { get { return this; } }
    }

    #endregion

    #region Properties and fields

    public class CustomDocumentProperties : Collection
    {
        readonly Document document;

        public CustomDocumentProperties(Document document)
            : base(document.properties)
        {
            this.document = document;
        }

        /// <summary>
        /// linkToContent and linkSource are ignored in this stub, unlike Office, where a linked
        /// property takes its value from the content that linkSource names.
        /// </summary>
        public DocumentProperty Add(string name, bool linkToContent, object type, object value, object linkSource)
        {
            if (document.properties.Any(p => SameName(p.Name, name)))
                throw new ArgumentException("A property named " + name + " already exists.");
            var property = new DocumentProperty(document) { Name = name, Type = type, Value = value };
            document.properties.Add(property);
            return property;
        }
    }

    public class DocumentProperty
    {
        readonly Document document;

        internal DocumentProperty(Document document)
        {
            this.document = document;
        }

        public string Name { get; set; }
        public object Value { get; set; }
        /// <summary>Office's property type code, such as 4 for text.</summary>
        public object Type { get; set; }

        public void Delete()
        {
            document.properties.Remove(this);
        }
    }

    public class Fields : Collection
    {
        readonly Document document;

        public Fields(Document document)
            : base(document.fields)
        {
            this.document = document;
        }

        /// <summary>
        /// Sets each DOCPROPERTY field's result to its property's value; returns 0, or the index
        /// of the first field that names no property.
        /// </summary>
        public int Update()
        {
            int failed = 0;
            for (int i = 0; i < document.fields.Count; i++)
            {
                Field field = document.fields[i];
                Match code = Regex.Match(field.Data, @"^DOCPROPERTY\s+""?([^""]+?)""?\s*$", RegexOptions.IgnoreCase);
                // Only DOCPROPERTY fields are updated in this stub; Word updates fields of every
                // type.
                if (!code.Success) continue;
                DocumentProperty property = document.properties.FirstOrDefault(
                    p => SameName(p.Name, code.Groups[1].Value));
                if (property == null && failed == 0) failed = i + 1;
                Range result = field.Result;
                result.Text = property == null ? "Error! Unknown document property name." : Convert.ToString(property.Value);
                field.result.SetRange(result.Start, result.End);
            }
            return failed;
        }
    }

    public class Field
    {
        readonly Document document;
        internal readonly Range result;

        internal Field(Document document, string code, Range result)
        {
            this.document = document;
            Data = code;
            this.result = result;
        }

        /// <summary>The field's code, such as DOCPROPERTY Name.</summary>
        public string Data { get; private set; }

        /// <summary>The shown result.</summary>
        public Range Result { get { return new Range(document, result.Start, result.End); } }
    }

    #endregion

    #region Paragraphs and sections

    public class Paragraphs : Collection
    {
        readonly Document document;

        public Paragraphs(Document document)
            : base(() => document.Content.Paragraphs().Select(p => new Block(p)).ToList())
        {
            this.document = document;
        }

        /// <summary>Adds an empty paragraph at the end of the document.</summary>
        public Block Add()
        {
            // Word's Paragraphs.Add takes an optional range before which the new paragraph goes;
            // this stub has none and always adds at the end.
            document.Replace(document.Length - 1, document.Length - 1, "\r");
            return new Block(document.Content.Paragraphs().Last());
        }
    }

    public class Section
    {
        public Section()
        {
            PageSetup = new PageSetup();
            Headers = new Collection(Enumerable.Range(0, 3).Select(i => new Story())
                .Select(s => new Block(() => new Range(s, 0, s.Length))).ToList());
        }

        public PageSetup PageSetup { get; private set; }
        /// <summary>Primary, first-page and even-page headers, each its own text.</summary>
        public Collection Headers { get; private set; }

        /// <summary>A new section with this one's page setup and empty headers.</summary>
        internal Section Split()
        {
            var section = new Section();
            section.PageSetup = PageSetup.Copy();
            return section;
        }
    }

    /// <summary>Page setup in points, A4 portrait by default.</summary>
    public class PageSetup
    {
        public LineNumbering LineNumbering { get; private set; } = new LineNumbering();
        public float TopMargin { get; set; } = 72;
        public float BottomMargin { get; set; } = 72;
        public float LeftMargin { get; set; } = 72;
        public float RightMargin { get; set; } = 72;
        public float Gutter { get; set; }
        public float HeaderDistance { get; set; } = 36;
        public float FooterDistance { get; set; } = 36;
        public float PageWidth { get; set; } = 595.3f;
        public float PageHeight { get; set; } = 841.9f;
        public object FirstPageTray { get; set; } = 0;
        public object OtherPagesTray { get; set; } = 0;
        public object SectionStart { get; set; } = 2;
        public object OddAndEvenPagesHeaderFooter { get; set; } = false;
        public object DifferentFirstPageHeaderFooter { get; set; } = false;
        public object VerticalAlignment { get; set; } = 0;
        public object SuppressEndnotes { get; set; } = false;
        public object MirrorMargins { get; set; } = false;
        public bool TwoPagesOnOne { get; set; }
        public object GutterPos { get; set; } = 0;

        object orientation = 0;

        /// <summary>0 portrait, 1 landscape; a change swaps the page's width and height.</summary>
        public object Orientation
        {
            get { return orientation; }
            set
            {
                if (Convert.ToInt32(value) != Convert.ToInt32(orientation))
                {
                    float width = PageWidth;
                    PageWidth = PageHeight;
                    PageHeight = width;
                }
                orientation = value;
            }
        }

        internal PageSetup Copy()
        {
            var copy = (PageSetup)MemberwiseClone();
            copy.LineNumbering = new LineNumbering { Active = LineNumbering.Active };
            return copy;
        }
    }

    public class LineNumbering
    {
        public object Active { get; set; } = false;
    }

    #endregion

    #region Tables

    public class Column
    {
        public Column(IList cells)
        {
            Cells = new Collection(cells);
        }

        public Collection Cells { get; private set; }
    }

    /// <summary>Rows of a table that a range meets.</summary>
    public class Rows
    {
        readonly Document document;
        readonly List<List<Range>> table;
        readonly List<List<Range>> rows;

        public Rows(Document document, Range range, List<List<Range>> table)
        {
            this.document = document;
            this.table = table;
            rows = table.Where(r => range.Meets(r[0].Start, r.Last().End + 1)).ToList();
        }

        /// <summary>Word's row alignment code, kept on each row's paragraph mark.</summary>
        public int Alignment
        {
            get { return document.Formats[rows[0].Last().End + 1].RowAlignment; }
            set { foreach (List<Range> row in rows) document.Formats[row.Last().End + 1].RowAlignment = value; }
        }

        /// <summary>Adds an empty row, with as many cells as the last, after the table.</summary>
        public Block Add()
        {
            // Word's Rows.Add takes an optional row to insert before; this stub always adds after
            // the table's last row.
            int end = table.Last().Last().End + 2;
            string row = new string('\a', table.Last().Count) + "\r";
            document.Replace(end, end, row);
            return new Block(new Range(document, end, end + row.Length));
        }
    }

    #endregion

    #region Shapes and fonts

    public class InlineShapes
    {
        readonly Document document;
        readonly Range range;

        public InlineShapes(Document document, Range range)
        {
            this.document = document;
            this.range = range;
        }

        /// <summary>
        /// linkToFile and saveWithDocument are ignored in this stub, which records only the file's
        /// full path and the range start, unlike Word, where they decide whether the picture links
        /// to the file and is stored in the document.
        /// </summary>
        public InlineShape AddPicture(string fileName, bool linkToFile, bool saveWithDocument)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("The picture file was not found.", fileName);
            var picture = new InlineShape
            {
                FileName = Path.GetFullPath(fileName), anchor = new Range(document, range.Start, range.Start)
            };
            document.pictures.Add(picture);
            return picture;
        }
    }

    public class InlineShape
    {
        internal Range anchor;
        public string FileName { get; internal set; }
        public int Position { get { return anchor.Start; } }
    }

    /// <summary>A text box; it serves as its own TextFrame and TextRange.</summary>
    public class Shape
    {
        internal readonly Range anchor;

        internal Shape(string text, Range anchor)
        {
            Text = text;
            this.anchor = anchor;
        }

        public string Text { get; set; }
        public Shape TextFrame { get { return this; } }
        public Shape TextRange { get { return this; } }
    }

    /// <summary>Character formatting of a range: read from its first character, set on all.</summary>
    public class Font
    {
        readonly Range range;

        public Font(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// Reads take the first character's format here, where Word returns wdUndefined for a value
        /// that differs across the range.
        /// </summary>
        Format First { get { return range.Formats().First(); } }

        void Set(Action<Format> change)
        {
            foreach (Format format in range.Formats()) change(format);
        }

        /// <summary>As in Word, Size is a Single, and Bold and Italic are numbers: -1 on, 0 off.</summary>
        public float Size { get { return First.Size; } set { Set(f => f.Size = value); } }
        public object Bold { get { return First.Bold ? -1 : 0; } set { Set(f => f.Bold = Convert.ToBoolean(value)); } }
        public object Italic { get { return First.Italic ? -1 : 0; } set { Set(f => f.Italic = Convert.ToBoolean(value)); } }
        public object Underline { get { return First.Underline; } set { Set(f => f.Underline = value); } }
        public string Name { get { return First.Name; } set { Set(f => f.Name = value); } }
        public object Color { get { return First.Color; } set { Set(f => f.Color = value); } }
    }

    #endregion
}
