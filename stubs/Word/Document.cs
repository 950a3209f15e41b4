// Stand-in for a Microsoft Word document. It keeps the text in memory with a format for each
// character, and the bookmarks, fields, custom properties, sections, text boxes and pictures.
//
// Text as Word keeps it: a paragraph ends with '\r', or with '\f' where a section break follows
// it, and the document always ends with '\r'. A table row is a paragraph whose cells each end with
// '\a'; consecutive rows form a table.
//
// Files are UTF-8 text, read as templates and written by SaveAs, one paragraph a line:
//   | a | b |          a table row, one cell between each pair of bars
//   ---                a section break after the paragraph before it
//   a\fb               a page break: a form feed (chr 12) within its paragraph's line
//   {DOCPROPERTY Name} a field with its code; written {DOCPROPERTY Name|result} once it has a result
//   [[ text ]]         a text box, anchored at the next paragraph
//   • text, 1. text    a bulleted or numbered list paragraph
// A saved file opens again as a template with the same content.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Word
{
    /// <summary>Formatting of one character; a paragraph's comes from its last character.</summary>
    public class Format
    {
        public float Size = 11;
        public bool Bold, Italic;
        public object Underline = 0, Color = 0;
        public string Name = "Calibri";
        public int Alignment, RowAlignment;
        /// <summary>0 for none, 1 for a bulleted and 2 for a numbered list paragraph.</summary>
        public int List;
        /// <summary>Marks a '\f' that is a page break rather than a section break.</summary>
        public bool PageBreak;

        public Format Copy()
        {
            return (Format)MemberwiseClone();
        }
    }

    /// <summary>A text with its character formats, such as the main text or a header.</summary>
    public class Story
    {
        internal readonly StringBuilder Text = new StringBuilder("\r");
        internal readonly List<Format> Formats = new List<Format> { new Format() };

        internal int Length { get { return Text.Length; } }

        /// <summary>
        /// Replaces [start, end) with text and returns the range of the text. The final paragraph
        /// mark always stays.
        /// </summary>
        internal Range Replace(int start, int end, string text)
        {
            text = (text ?? "").Replace("\r\n", "\r").Replace('\n', '\r');
            end = Math.Min(end, Length - 1);
            start = Math.Min(start, end);
            Format format = Formats[start];
            Text.Remove(start, end - start).Insert(start, text);
            Formats.RemoveRange(start, end - start);
            Formats.InsertRange(start, text.Select(c => format.Copy()));
            Moved(start, end, text.Length);
            return new Range(this, start, start + text.Length);
        }

        protected virtual void Moved(int start, int end, int length) { }

        internal bool SectionBreak(int i)
        {
            return Text[i] == '\f' && !Formats[i].PageBreak;
        }

        /// <summary>Each paragraph as its start and the position of its terminator.</summary>
        internal List<int[]> ParagraphSpans()
        {
            var spans = new List<int[]>();
            for (int i = 0, start = 0; i < Length; i++)
            {
                if (Text[i] == '\r' || SectionBreak(i))
                {
                    spans.Add(new[] { start, i });
                    start = i + 1;
                }
            }
            return spans;
        }
    }

    public class Document : Story
    {
        internal readonly Application application;
        internal readonly List<Bookmark> bookmarks = new List<Bookmark>();
        internal readonly List<Field> fields = new List<Field>();
        internal readonly List<DocumentProperty> properties = new List<DocumentProperty>();
        internal readonly List<Section> sections = new List<Section> { new Section() };
        internal readonly List<Shape> shapes = new List<Shape>();
        internal readonly List<InlineShape> pictures = new List<InlineShape>();

        public Document(Application application, string template)
        {
            this.application = application;
            Selection = new Range(this, 0, 0);
            ActiveWindow = new Window(this);
            Bookmarks = new Bookmarks(this);
            Subdocuments = new Subdocuments(this);
            CustomDocumentProperties = new CustomDocumentProperties(this);
            if (template != null) Load(template);
        }

        public string Name { get; internal set; }
        public string FullName { get; private set; }
        public bool Saved { get; set; } = true;
        public Range Selection { get; private set; }
        public Window ActiveWindow { get; private set; }
        public Bookmarks Bookmarks { get; private set; }
        /// <summary>Names serve bookmarks, whose RefersToBookmark is themselves.</summary>
        public Bookmarks Names { get { return Bookmarks; } }
        public Subdocuments Subdocuments { get; private set; }
        public CustomDocumentProperties CustomDocumentProperties { get; private set; }
        public Fields Fields { get { return new Fields(this); } }
        public Collection Shapes { get { return new Collection(shapes); } }
        public Collection InlineShapes { get { return new Collection(pictures); } }
        public Range Content { get { return Range(0, Length); } }
        public Range Characters { get { return Content; } }
        public Paragraphs Paragraphs { get { return new Paragraphs(this); } }
        public PageSetup PageSetup { get { return SectionList()[0].PageSetup; } }
        public Collection Sections { get { return new Collection(SectionList()); } }
        public Collection Tables { get { return new Collection(TablesIn(Content).Select(t => new Block(Span(t))).ToList()); } }
        public Collection Sentences { get { return new Collection(() => Matches(@"[^.!?\r\f]*(?:[.!?]+[ \t]*[\r\f]?|[\r\f])")); } }
        public Collection Words { get { return new Collection(() => Matches(@"\w+[ \t]*|[^\w \t][ \t]*|[ \t]+")); } }

        /// <summary>A range between two positions; a missing bound is the start or the end.</summary>
        public Range Range(object start = null, object end = null)
        {
            int from = start is int ? (int)start : 0;
            return new Range(this, from, end is int ? (int)end : Length);
        }

        /// <summary>Word's statistics: 0 words, 1 lines, 2 pages, 3 characters, 4 paragraphs.</summary>
        public int ComputeStatistics(int statistic)
        {
            string text = Text.ToString();
            switch (statistic)
            {
                case 0: return Regex.Matches(text, @"[^\s\a]*[\p{L}\p{N}][^\s\a]*").Count;
                case 1: return text.Split('\r', '\f', '\v', '\a').Count(s => s.Trim().Length > 0);
                case 2: return 1 + text.Count(c => c == '\f');
                case 3: return text.Count(c => !char.IsWhiteSpace(c) && !char.IsControl(c));
                case 4: return text.Split('\r', '\f').Count(s => s.Replace("\a", "").Trim().Length > 0);
                default: throw new ArgumentOutOfRangeException("statistic");
            }
        }

        /// <summary>Edits move the positions of everything anchored after them.</summary>
        protected override void Moved(int start, int end, int length)
        {
            Saved = false;
            var anchors = new List<Range> { Selection };
            anchors.AddRange(bookmarks.Select(b => b.span));
            anchors.AddRange(fields.Select(f => f.result));
            anchors.AddRange(shapes.Select(s => s.anchor));
            anchors.AddRange(pictures.Select(p => p.anchor));
            foreach (Range anchor in anchors) anchor.Moved(start, end, length);
        }

        List<Range> Matches(string pattern)
        {
            return Regex.Matches(Text.ToString(), pattern).Cast<Match>()
                .Select(m => new Range(this, m.Index, m.Index + m.Length)).ToList();
        }

        /// <summary>The sections, one more than the section breaks.</summary>
        internal List<Section> SectionList()
        {
            int count = Enumerable.Range(0, Length).Count(SectionBreak) + 1;
            while (sections.Count < count) sections.Add(sections[sections.Count - 1].Split());
            sections.RemoveRange(count, sections.Count - count);
            return sections;
        }

        #region Tables

        /// <summary>Tables meeting a range, each as rows of cell ranges without their '\a'.</summary>
        internal List<List<List<Range>>> TablesIn(Range within)
        {
            var tables = new List<List<List<Range>>>();
            List<List<Range>> table = null;
            foreach (int[] paragraph in ParagraphSpans())
            {
                if (Text.ToString(paragraph[0], paragraph[1] - paragraph[0]).IndexOf('\a') < 0)
                {
                    table = null;
                    continue;
                }
                var row = new List<Range>();
                for (int i = paragraph[0], start = i; i < paragraph[1]; i++)
                {
                    if (Text[i] != '\a') continue;
                    row.Add(new Range(this, start, i));
                    start = i + 1;
                }
                if (table == null) tables.Add(table = new List<List<Range>>());
                table.Add(row);
            }
            return tables.Where(t => within.Meets(Span(t).Start, Span(t).End - 1)).ToList();
        }

        /// <summary>The range of a table, up to and with the last row's paragraph mark.</summary>
        internal Range Span(List<List<Range>> table)
        {
            return new Range(this, table[0][0].Start, table[table.Count - 1].Last().End + 2);
        }

        #endregion

        #region Files

        /// <summary>Inserts a file in place of [start, end) and returns the range it fills.</summary>
        internal Range InsertFile(int start, int end, string path)
        {
            var source = new Document(application, path);
            string text = source.Text.ToString(0, source.Length - 1);
            start = Replace(start, end, text).Start;
            for (int i = 0; i < text.Length; i++) Formats[start + i] = source.Formats[i];
            foreach (Field field in source.fields)
                AddField(field.Data, start + field.result.Start, start + field.result.End);
            foreach (Shape shape in source.shapes)
                shapes.Add(new Shape(shape.Text, new Range(this, start + shape.anchor.Start, start + shape.anchor.Start)));
            return new Range(this, start, start + text.Length);
        }

        internal void AddField(string code, int start, int end)
        {
            int index = fields.FindIndex(f => f.result.Start > start);
            fields.Insert(index < 0 ? fields.Count : index, new Field(this, code, new Range(this, start, end)));
        }

        void Load(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("Word could not find the file.", path);
            Text.Clear();
            Formats.Clear();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                Match box = Regex.Match(line, @"^\[\[(.*)\]\]$");
                if (line == "---")
                {
                    if (Length == 0) Append("\r", new Format());
                    Text[Length - 1] = '\f';
                }
                else if (box.Success)
                {
                    shapes.Add(new Shape(box.Groups[1].Value.Trim(), new Range(this, Length, Length)));
                }
                else
                {
                    LoadParagraph(line);
                }
            }
            if (Length == 0 || Text[Length - 1] != '\r') Append("\r", new Format());
            Saved = true;
        }

        void LoadParagraph(string line)
        {
            var format = new Format();
            Match list = Regex.Match(line, @"^(•|\d+\.) ");
            if (list.Success)
            {
                format.List = list.Value.StartsWith("•") ? 1 : 2;
                line = line.Substring(list.Length);
            }
            if (line.Length > 1 && line.StartsWith("|") && line.EndsWith("|"))
                line = string.Concat(line.Substring(1, line.Length - 2).Split('|').Select(c => c.Trim() + "\a"));
            int done = 0;
            foreach (Match field in Regex.Matches(line, @"\{([^{}|]+)(?:\|([^{}]*))?\}"))
            {
                Append(line.Substring(done, field.Index - done), format);
                int start = Length;
                Append(field.Groups[2].Value, format);
                AddField(field.Groups[1].Value.Trim(), start, Length);
                done = field.Index + field.Length;
            }
            Append(line.Substring(done) + "\r", format);
        }

        void Append(string text, Format format)
        {
            Text.Append(text);
            Formats.AddRange(text.Select(c => format.Copy()));
            for (int i = Length - text.Length; i < Length; i++) Formats[i].PageBreak = Text[i] == '\f';
        }

        /// <summary>Writes the document in the text format above.</summary>
        public void SaveAs(string fileName)
        {
            var lines = new List<string>();
            int number = 0;
            foreach (int[] paragraph in ParagraphSpans())
            {
                foreach (Shape shape in shapes.Where(s => s.anchor.Start >= paragraph[0] && s.anchor.Start <= paragraph[1]))
                    lines.Add("[[ " + shape.Text + " ]]");
                string line = Written(paragraph[0], paragraph[1]);
                if (line.IndexOf('\a') >= 0)
                    line = "| " + string.Join(" | ", line.Split('\a').Take(line.Split('\a').Length - 1)) + " |";
                int list = Formats[paragraph[1]].List;
                number = list == 2 ? number + 1 : 0;
                lines.Add((list == 1 ? "• " : list == 2 ? number + ". " : "") + line);
                if (Text[paragraph[1]] == '\f') lines.Add("---");
            }
            foreach (Shape shape in shapes.Where(s => s.anchor.Start >= Length))
                lines.Add("[[ " + shape.Text + " ]]");
            File.WriteAllText(fileName, string.Join("\n", lines) + "\n", new UTF8Encoding(false));
            FullName = Path.GetFullPath(fileName);
            Name = Path.GetFileName(fileName);
            Saved = true;
        }

        /// <summary>The text of [start, end) with its fields written as {code|result}.</summary>
        string Written(int start, int end)
        {
            var line = new StringBuilder();
            foreach (Field field in fields.Where(f => f.result.Start >= start && f.result.End <= end))
            {
                line.Append(Text.ToString(start, field.result.Start - start)).Append('{').Append(field.Data);
                if (field.result.End > field.result.Start) line.Append('|').Append(field.result.Text);
                line.Append('}');
                start = field.result.End;
            }
            return line.Append(Text.ToString(start, end - start)).ToString();
        }

        public void Close()
        {
            Close(false);
        }

        /// <summary>Closes the document, saving it first to its file when asked.</summary>
        public void Close(bool saveChanges)
        {
            if (saveChanges)
            {
                if (FullName == null) throw new InvalidOperationException("The document has never been saved.");
                SaveAs(FullName);
            }
            application.documents.Remove(this);
            application.ActiveDocument = application.documents.LastOrDefault();
        }

        #endregion
    }
}
