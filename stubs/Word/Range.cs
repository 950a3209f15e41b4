// Stand-in for Microsoft Word's Range: a start and an end in a document's text or in a header. It
// also serves as Selection and as the Characters collection, and holds the ParagraphFormat and
// ListFormat of its paragraphs. Block stands for the parts that have a Range: Paragraph, Table,
// Cell, Row, HeaderFooter and Subdocument.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Word
{
    public class Range
    {
        internal readonly Story story;

        public Range(Story story, int start, int end)
        {
            this.story = story;
            Start = start;
            End = end;
        }

        public int Start { get; set; }
        public int End { get; set; }

        public Document Document
        {
            get { return story as Document ?? throw new InvalidOperationException("Only the main text has this."); }
        }

        public string Text
        {
            get { return story.Text.ToString(Start, Math.Min(End, story.Length) - Start); }
            set
            {
                Range replaced = story.Replace(Start, End, value);
                SetRange(replaced.Start, replaced.End);
            }
        }

        public void SetRange(int start, int end)
        {
            Start = start;
            End = end;
        }

        public void Delete()
        {
            Text = "";
        }

        public void InsertAfter(string text)
        {
            int start = Start;
            End = story.Replace(End, End, text).End;
            Start = start;
        }

        public void InsertParagraphAfter()
        {
            InsertAfter("\r");
        }

        /// <summary>
        /// Word's break codes: 2 to 5 are section breaks, 7 a page and 8 a column break, 6 and 9 to
        /// 11 line breaks.
        /// </summary>
        public void InsertBreak(int type)
        {
            if (type < 2 || type > 11) throw new ArgumentException("Unsupported break type " + type);
            if (type < 6) Document.SectionList();
            int sectionsBefore = Enumerable.Range(0, Start).Count(story.SectionBreak);
            Text = type == 8 ? "\u000e" : type == 6 || type > 8 ? "\v" : "\f";
            story.Formats[Start].PageBreak = type == 7;
            if (type < 6) Document.sections.Insert(sectionsBefore, Document.sections[sectionsBefore].Split());
        }

        /// <summary>Replaces the range with Word's clipboard text.</summary>
        public void Paste()
        {
            if (Application.Clipboard == null) throw new InvalidOperationException("The Clipboard is empty.");
            Text = Application.Clipboard;
        }

        public void InsertFile(string fileName)
        {
            Range inserted = Document.InsertFile(Start, End, fileName);
            SetRange(inserted.Start, inserted.End);
        }

        #region Moving

        /// <summary>Follows an edit that replaced [start, end) with length characters.</summary>
        internal void Moved(int start, int end, int length)
        {
            bool empty = Start == End;
            int shift = length - (end - start);
            if (start == end)
            {
                if (Start >= start) Start += length;
                if (End > start || (empty && End == start)) End += length;
                return;
            }
            if (Start > start) Start = Start >= end ? Start + shift : start;
            if (End > start) End = End >= end ? End + shift : start + length;
        }

        /// <summary>Whether the span [start, last] meets this range.</summary>
        internal bool Meets(int start, int last)
        {
            return Start <= last && (start < End || start == Start);
        }

        /// <summary>Next by Word's unit 2, words; no other unit is supported.</summary>
        public Range Next(int unit, int count)
        {
            if (unit != 2) throw new ArgumentException("Unsupported unit " + unit);
            return Document.Words.Items.Cast<Range>().Where(r => r.Start >= End).Skip(count - 1).FirstOrDefault();
        }

        public Range Previous()
        {
            return Start > 0 ? new Range(story, Start - 1, Start) : null;
        }

        /// <summary>
        /// A collapsed range at the next bookmark (-1), section or page (0, 1), table (2), line (3)
        /// or field (7); the range itself where there is none.
        /// </summary>
        public Range GoToNext(object what)
        {
            IEnumerable<int> starts;
            int item = Convert.ToInt32(what);
            switch (item)
            {
                case -1: starts = Document.bookmarks.Select(b => b.span.Start); break;
                case 0:
                case 1: starts = Enumerable.Range(1, story.Length).Where(i => story.Text[i - 1] == '\f' && (item == 1 || story.SectionBreak(i - 1))); break;
                case 2: starts = Document.TablesIn(Document.Content).Select(t => t[0][0].Start); break;
                case 3: starts = story.ParagraphSpans().Select(p => p[0]); break;
                case 7: starts = Document.fields.Select(f => f.result.Start); break;
                default: throw new ArgumentException("Unsupported GoTo item " + what);
            }
            int next = starts.Where(s => s > Start).DefaultIfEmpty(-1).Min();
            return next < 0 ? this : new Range(story, next, next);
        }

        /// <summary>Selection's GoTo, by bookmark name.</summary>
        public void Goto(object what, object which = null, object count = null, object name = null)
        {
            if (Convert.ToInt32(what) != -1) throw new ArgumentException("Only bookmarks are supported.");
            Range mark = Document.Bookmarks.Find((string)name).span;
            SetRange(mark.Start, mark.End);
        }

        /// <summary>Selection's EndKey; wdStory (6) goes before the final paragraph mark.</summary>
        public void EndKey(object unit)
        {
            if (Convert.ToInt32(unit) != 6) throw new ArgumentException("Only wdStory is supported.");
            SetRange(story.Length - 1, story.Length - 1);
        }

        #endregion

        #region Formatting

        public Font Font { get { return new Font(this); } }
        public Range Last { get { return new Range(story, End - 1, End); } }
        public Range ParagraphFormat { get { return this; } }
        public Range ListFormat { get { return this; } }

        /// <summary>Characters from a position within the range on.</summary>
        public Range Characters(int start, int length)
        {
            return new Range(story, Start + start, Start + start + length);
        }

        /// <summary>Formats of the characters in the range; an empty range has the one at Start.</summary>
        internal IEnumerable<Format> Formats()
        {
            int start = Math.Min(Start, story.Length - 1);
            return story.Formats.Skip(start).Take(Math.Max(1, End - start));
        }

        /// <summary>The paragraphs that the range meets, each up to and with its terminator.</summary>
        internal List<Range> Paragraphs()
        {
            return story.ParagraphSpans().Where(p => Meets(p[0], p[1])).Select(p => new Range(story, p[0], p[1] + 1)).ToList();
        }

        public int Alignment
        {
            get { return story.Formats[Paragraphs()[0].End - 1].Alignment; }
            set { foreach (Range p in Paragraphs()) story.Formats[p.End - 1].Alignment = value; }
        }

        public void ApplyBulletDefault()
        {
            foreach (Range p in Paragraphs()) story.Formats[p.End - 1].List = 1;
        }

        public void ApplyNumberDefault()
        {
            foreach (Range p in Paragraphs()) story.Formats[p.End - 1].List = 2;
        }

        #endregion

        #region Tables and pictures

        /// <summary>Cells of the tables that the range meets, row by row.</summary>
        public Collection Cells
        {
            get { return new Collection(Document.TablesIn(this).SelectMany(t => t.SelectMany(r => r)).Where(c => Meets(c.Start, c.End)).Select(c => new Block(c)).ToList()); }
        }

        /// <summary>Columns of the first table that the range meets.</summary>
        public Collection Columns
        {
            get
            {
                List<List<Range>> table = Document.TablesIn(this)[0];
                int count = table.Max(r => r.Count);
                return new Collection(Enumerable.Range(0, count)
                    .Select(j => new Column(table.Where(r => r.Count > j).Select(r => new Block(r[j])).ToList())).ToList());
            }
        }

        public Rows Rows
        {
            get { return new Rows(Document, this, Document.TablesIn(this)[0]); }
        }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(Document, this); }
        }

        #endregion
    }

    public class Block
    {
        readonly Func<Range> range;

        public Block(Func<Range> range)
        {
            this.range = range;
        }

        public Block(Range range) : this(() => range) { }

        public Range Range { get { return range(); } }
    }
}
