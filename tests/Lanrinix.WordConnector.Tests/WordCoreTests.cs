/*
 * Tests the MSO wrappers through IApplication, IDocument and IRange.
 * Lanrinix_WordConnector_MSO_Application starts Word, and Lanrinix_WordConnector_MSO_ActiveApp
 * attaches to an instance already running. Some results are read back from the Word.Application
 * object that DynamicLink.GetActiveObject returns. The tests cover startup flags, which wrapper
 * quits Word on dispose, adding and finding documents, editing by character offset, text
 * collections, formatting, and bookmarks. Range text ends each paragraph with "\r" and shows
 * breaks as "\f", while template and saved files hold "\n" lines.
 */
using System.IO;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.WordConnector.MSO;
using Xunit;
using static Lanrinix.WordConnector.Consts;

namespace Lanrinix.WordConnector.Tests
{
    /// <summary>Jobs W1 to W6 on the Word stand-in, and the rules they rest on.</summary>
    public class WordCoreTests
    {
        static Word.Application RunningWord
        {
            // The object is looked up on each access, and the cast throws if something other than
            // Word.Application is registered.
            get { return (Word.Application)DynamicLink.GetActiveObject("Word.Application"); }
        }

        [Fact]
        public void StartsWordAndSetsItsFlags()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                word.Visible = true;
                word.ScreenUpdating = false;
                word.DisplayAlerts = false;
                word.Activate();
                Word.Application standIn = RunningWord;
                // Visible is read back through the wrapper. The other flags are read from the
                // running object to show they were passed on.
                Assert.True(word.Visible);
                Assert.False(standIn.ScreenUpdating);
                Assert.False(standIn.DisplayAlerts);
                Assert.True(standIn.Active);
                word.Quit();
                // Quit is recorded as HasQuit on the running object.
                Assert.True(standIn.HasQuit);
            }
        }

        [Fact]
        public void AttachingLeavesWordRunningWhileTheStarterQuitsIt()
        {
            IApplication word = new Lanrinix_WordConnector_MSO_Application();
            Word.Application standIn = RunningWord;
            word.Documents.Add();
            using (IApplication attached = new Lanrinix_WordConnector_MSO_ActiveApp())
            {
                // The attached wrapper sees the document added through the starting wrapper, so
                // both talk to the same running instance.
                Assert.Equal(1, attached.Documents.Count);
            }
            // Disposing the attached wrapper leaves Word running.
            Assert.False(standIn.HasQuit);
            word.Dispose();
            // Disposing the wrapper that started Word quits it.
            Assert.True(standIn.HasQuit);
        }

        [Fact]
        public void AddsAndFindsDocuments()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument blank = word.Documents.Add();
                word.Documents.Add(Files.Template("Hello", "World"));
                Assert.Equal(2, word.Documents.Count);
                // A blank document holds only its final paragraph mark.
                Assert.Equal("\r", word.Documents[1].Range().Text);
                // Documents can also be looked up by name, and the second one added is named
                // "Document2".
                Assert.Equal("Hello\rWorld\r", word.Documents["Document2"].Range().Text);
                // The document added last is the active one.
                Assert.Equal("Hello\rWorld\r", word.ActiveDocument.Range().Text);
                // Parent returns the same wrapper instance that created the document.
                Assert.Same(word, blank.Parent);
            }
        }

        [Fact]
        public void AMissingTemplateThrowsBeforeWordIsCalled()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                // The template path is checked before anything else, and the document count stays
                // 0, so no document was made.
                Assert.Throws<FileNotFoundException>(() => word.Documents.Add(Files.PathOf("missing.txt")));
                Assert.Equal(0, word.Documents.Count);
            }
        }

        [Fact]
        public void EditsTextThroughRanges()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("Hello world"));
                IRange hello = doc.Range(0, 5);
                // "Hello" becomes "Goodbye", and the range now spans 0 to 7. InsertAfter then
                // extends it over the comma to 8.
                hello.Text = "Goodbye";
                hello.InsertAfter(",");
                Assert.Equal("Goodbye, world\r", doc.Range().Text);
                Assert.Equal(8, hello.End);
                // Next gives the following word, "world". Range 8 to 9 is the space, and its
                // Previous is the comma.
                Assert.Equal("world", hello.Next.Text);
                Assert.Equal(",", doc.Range(8, 9).Previous.Text);
                // SetRange moves the same range object to offsets 9 to 14.
                Assert.Equal("world", hello.SetRange(9, 14).Text);
                // Deleting the comma at 7 to 8 leaves "Goodbye world\r".
                doc.Range(7, 8).Delete();
                // A paragraph mark is added at 0, so the next line starts at offset 1.
                doc.Range(0, 0).InsertParagraphAfter();
                Assert.Equal(1, doc.Range(0, 0).GoToNext(WdGoToItem.wdGoToLine).Start);
                // This break adds a "\f" at offset 1 and raises the section count to 2.
                // Paragraphs.Add then appends an empty paragraph.
                doc.Range(1, 1).InsertBreak(3);
                Assert.Equal(2, doc.Sections.Count);
                Assert.Equal("\r", doc.Paragraphs.Add().Range.Text);
                Assert.Equal("\r\fGoodbye world\r\r", doc.Range().Text);
                // Offset 9 falls between "Goodbye" and " world". This break adds a "\f" but no new
                // section.
                doc.Range(9, 9).InsertBreak(7);
                Assert.Equal("\r\fGoodbye\f world\r\r", doc.Range().Text);
                Assert.Equal(2, doc.Sections.Count);
                Assert.Equal(3, doc.ComputeStatistics(2));
                // Word.Application.Clipboard is static. Pasting over Content replaces all of the
                // text, leaving only the pasted text and the final mark.
                Word.Application.Clipboard = "Pasted";
                doc.Content.Paste();
                Assert.Equal("Pasted\r", doc.Range().Text);
            }
        }

        [Fact]
        public void TheTwoPositionIndexerGivesADocumentSubRange()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("Hello world"));
                // Both indexes are offsets in the document: positions 3 to 7 of "Hello world" give
                // "lo w".
                Assert.Equal("lo w", doc.Range()[3, 7].Text);
                Assert.Equal(7, doc.Range()[3, 7].End);
                // A long second index gives null instead of a range.
                Assert.Null(doc.Range()[3, 7L]);
                // The indexes still count from the start of the document, not from the range they
                // are applied to, so 4 to 7 gives "o w".
                Assert.Equal("o w", doc.Range(0, 0).Next[4, 7].Text);
                // A null end runs the sub-range to the end of the document.
                Assert.Equal("llo world\r", doc.Words[1][2, null].Text);
            }
        }

        [Fact]
        public void ReadsSentencesWordsCharactersAndStatistics()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                // The text is "One two. Three four five!\r\rSix\r", so the empty line and "Six"
                // each form a sentence.
                IDocument doc = word.Documents.Add(Files.Template("One two. Three four five!", "", "Six"));
                Assert.Equal(4, doc.Sentences.Count);
                Assert.Equal("Three four five!\r", doc.Sentences[2].Text);
                // Punctuation and paragraph marks count as words: One, two, ., Three, four, five,
                // !, three marks and Six make 11.
                Assert.Equal(11, doc.Words.Count);
                Assert.Equal("two", doc.Words[2].Text);
                Assert.Equal("\r", doc.Characters.Last.Text);
                // Size 11 is the default size when nothing has been set.
                Assert.Equal(11, doc.Characters.Font.Size);
                Assert.Equal(6, doc.ComputeStatistics(0));
                Assert.Equal(2, doc.ComputeStatistics(1));
                Assert.Equal(1, doc.ComputeStatistics(2));
                Assert.Equal(24, doc.ComputeStatistics(3));
                Assert.Equal(2, doc.ComputeStatistics(4));
            }
        }

        [Fact]
        public void FormatsCharactersAndParagraphs()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("Alpha beta", "Gamma", "Delta"));
                IFont alpha = doc.Range(0, 5).Font;
                // These settings apply to "Alpha" only.
                alpha.Size = 14;
                alpha.Bold = true;
                alpha.Underline = 1;
                alpha.Name = "Arial";
                alpha.Color = 255;
                // Characters(6, 4) is taken within the first 10 characters and covers "beta".
                doc.Range(0, 10).Characters(6, 4).Font.Italic = true;
                // Offsets 2 to 4 lie inside "Alpha", so they read back all of its settings but no
                // italic.
                IFont part = doc.Range(2, 4).Font;
                Assert.Equal(14, part.Size);
                Assert.True(part.Bold);
                Assert.Equal("Arial", part.Name);
                Assert.Equal(255, part.Color);
                Assert.False(part.Italic);
                Assert.False(doc.Range(6, 8).Font.Bold);
                Assert.True(doc.Range(7, 8).Font.Italic);
                // Offsets 11 to 12 fall in "Gamma", and alignment applies to the whole paragraph.
                // Offset 14 reads 1 while the first paragraph keeps 0.
                doc.Range(11, 12).ParagraphFormat.Alignment = 1;
                Assert.Equal(1, doc.Range(14, 14).ParagraphFormat.Alignment);
                Assert.Equal(0, doc.Range(0, 0).ParagraphFormat.Alignment);
                doc.Range(0, 1).ListFormat.ApplyBulletDefault();
                // Offsets 11 to 20 reach into "Delta" at 17, so both paragraphs are numbered in
                // sequence.
                doc.Range(11, 20).ListFormat.ApplyNumberDefault();
                string saved = Files.PathOf("lists.txt");
                doc.SaveAs(saved);
                // Bullets and numbers show up as text prefixes in the saved file.
                Assert.Equal("• Alpha beta\n1. Gamma\n2. Delta\n", File.ReadAllText(saved));
            }
        }

        [Fact]
        public void AddsAndReadsBookmarks()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("Dear , welcome."));
                // Offset 5 is the empty spot between "Dear " and the comma.
                doc.Bookmarks.Add("Client", doc.Range(5, 5));
                doc.Bookmarks.Add("_Greeting", doc.Range(0, 4));
                Assert.True(doc.Bookmarks.Exists("Client"));
                // A name starting with "_" is hidden, so only Client is counted until ShowHidden
                // is set.
                Assert.Equal(1, doc.Bookmarks.Count);
                Assert.True(doc.Bookmarks["Client"].Empty);
                Assert.Equal("Client", doc.Bookmarks[1].Name);
                doc.Bookmarks.ShowHidden = true;
                Assert.True(doc.Bookmarks.ShowHidden);
                Assert.Equal(2, doc.Bookmarks.Count);
                // With hidden bookmarks shown, _Greeting comes first, which fits ordering by
                // start, since it starts at 0 and Client at 5.
                Assert.Equal(2, doc.Bookmarks["Client"].Index);
                Assert.Equal("Dear", doc.Bookmarks["_Greeting"].Range.Text);
                // Names maps the bookmark name to the same bookmark.
                Assert.Equal("Client", doc.Names["Client"].RefersToBookmark.Name);
            }
        }

        [Fact]
        public void EditsMoveBookmarksAndInsertFileLandsAtTheBookmarkGoneTo()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("Dear , welcome."));
                doc.Bookmarks.Add("Client", doc.Range(5, 5));
                doc.Bookmarks.Add("Welcome", doc.Range(7, 14));
                // Four characters are inserted at 0, so Client moves from 5 to 9 and Welcome moves
                // to 11 to 18.
                doc.Range(0, 0).InsertAfter("Hi! ");
                // The replaced text stays inside the Welcome bookmark.
                doc.Range(11, 18).Text = "hello";
                Assert.Equal(9, doc.Bookmarks["Client"].Range.Start);
                Assert.Equal("hello", doc.Bookmarks["Welcome"].Range.Text);
                doc.GoToBookMark(doc.Bookmarks["Client"]);
                // The file's text lands at Client's offset 9. The file's closing paragraph mark is
                // not carried in.
                doc.InsertFile(Files.Template("Ann"));
                Assert.Equal("Hi! Dear Ann, hello.\r", doc.Range().Text);
            }
        }
    }
}
