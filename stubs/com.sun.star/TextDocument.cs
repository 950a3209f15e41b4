// Stand-in for a Writer text document and what the library reaches from it: its frame (which
// serves as controller and container window), the sections and tables containers, and table
// cells. A document keeps its sections, each a list of paragraphs (strings) and tables, and a
// cursor where dispatched commands insert. Files use the Word stand-in's text format: `---` starts
// a new section and `| a | b |` lines make a table; other lines are paragraphs as written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace com.sun.star
{
    public class TextDocument
    {
        readonly Frame frame;
        int section, item, offset;

        public TextDocument()
        {
            frame = new Frame(this);
            Sections.Add(new TextSection());
            Sections[0].Items.Add("");
        }

        public string URL { get; internal set; }
        public bool AsTemplate { get; internal set; }
        public List<TextSection> Sections { get; private set; } = new List<TextSection>();
        public Frame Window { get { return frame; } }

        /// <summary>Tables in document order.</summary>
        public IEnumerable<TextTable> Tables
        {
            get { return Sections.SelectMany(s => s.Items).OfType<TextTable>(); }
        }

        public TextDocument getText() { return this; }
        public Frame getCurrentController() { return frame; }
        public Container getTextSections() { return new Container(Sections); }
        public Container getTextTables() { return new Container(Tables); }

        /// <summary>The content in the text format it was read from.</summary>
        public string getString()
        {
            return string.Join("---\n", Sections.Select(s => string.Concat(s.Items.Select(i =>
                i is TextTable ? string.Concat(((TextTable)i).Rows.Select(r => "| " + string.Join(" | ", r) + " |\n")) : i + "\n"))));
        }

        internal static TextDocument Load(string path)
        {
            if (!File.Exists(path)) throw new IOException("Cannot load " + path);
            var document = new TextDocument();
            document.Sections[0].Items.Clear();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                List<object> items = document.Sections.Last().Items;
                if (line == "---")
                {
                    document.Sections.Add(new TextSection());
                }
                else if (line.Length > 1 && line.StartsWith("|") && line.EndsWith("|"))
                {
                    if (!(items.LastOrDefault() is TextTable))
                        items.Add(new TextTable());
                    ((TextTable)items.Last()).Rows.Add(line.Substring(1, line.Length - 2).Split('|').Select(c => c.Trim()).ToList());
                }
                else
                {
                    items.Add(line);
                }
            }
            return document;
        }

        #region Cursor

        /// <summary>Makes sure the cursor stands in a paragraph and returns it.</summary>
        string Paragraph()
        {
            List<object> items = Sections[section].Items;
            if (item >= items.Count || !(items[item] is string)) items.Insert(item, "");
            return (string)items[item];
        }

        /// <summary>Inserts text at the cursor; each line feed starts a new paragraph.</summary>
        internal void Insert(string text)
        {
            string paragraph = Paragraph();
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            List<object> items = Sections[section].Items;
            items[item] = paragraph.Substring(0, offset) + lines[0];
            items.InsertRange(item + 1, lines.Skip(1));
            item += lines.Length - 1;
            string last = (string)items[item];
            items[item] = last + paragraph.Substring(offset);
            offset = last.Length;
        }

        /// <summary>Inserts another document's content at the cursor, its sections with it.</summary>
        internal void Insert(TextDocument source)
        {
            string paragraph = Paragraph();
            List<object> items = Sections[section].Items;
            List<object> tail = items.Skip(item + 1).ToList();
            items.RemoveRange(item, items.Count - item);
            if (offset > 0) items.Add(paragraph.Substring(0, offset));
            items.AddRange(source.Sections[0].Items);
            foreach (TextSection added in source.Sections.Skip(1))
            {
                Sections.Insert(++section, new TextSection());
                Sections[section].Items.AddRange(added.Items);
            }
            items = Sections[section].Items;
            item = items.Count;
            items.Add(paragraph.Substring(offset));
            items.AddRange(tail);
            offset = 0;
        }

        #endregion
    }

    /// <summary>A document's frame; it serves as its controller and its container window.</summary>
    public class Frame
    {
        internal Frame(TextDocument document)
        {
            Document = document;
            Visible = true;
        }

        public TextDocument Document { get; private set; }
        public bool Visible { get; private set; }

        public Frame getFrame() { return this; }
        public Frame getContainerWindow() { return this; }
        public void setVisible(bool visible) { Visible = visible; }
    }

    /// <summary>An indexed container: getByIndex counts from 0.</summary>
    public class Container
    {
        readonly List<object> items;

        internal Container(IEnumerable<object> items)
        {
            this.items = items.ToList();
        }

        public int getCount() { return items.Count; }

        public object getByIndex(int index)
        {
            if (index < 0 || index >= items.Count) throw new ArgumentOutOfRangeException("index", "IndexOutOfBoundsException");
            return items[index];
        }
    }

    public class TextSection
    {
        /// <summary>Paragraphs, as strings, and tables.</summary>
        public List<object> Items { get; private set; } = new List<object>();
    }

    public class TextTable
    {
        public List<List<string>> Rows { get; private set; } = new List<List<string>>();

        /// <summary>The columns, as many as the widest row has cells.</summary>
        public Container getColumns()
        {
            return new Container(Enumerable.Range(0, Rows.Max(r => r.Count)).Cast<object>());
        }

        public Cell getCellByPosition(int column, int row)
        {
            if (row < 0 || row >= Rows.Count || column < 0 || column >= Rows[row].Count)
                throw new ArgumentOutOfRangeException("column", "IndexOutOfBoundsException");
            return new Cell(this, column, row);
        }
    }

    public class Cell
    {
        readonly TextTable table;
        readonly int column, row;

        internal Cell(TextTable table, int column, int row)
        {
            this.table = table;
            this.column = column;
            this.row = row;
        }

        public void setFormula(string formula) { table.Rows[row][column] = formula; }
    }
}
