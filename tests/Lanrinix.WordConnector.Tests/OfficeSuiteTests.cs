/*
 * Drives the office-suite wrapper OO.Application through IApplication. It checks results on the
 * documents the suite side records, read from the service manager's Desktop.Components list in
 * load order. The tests cover adding blank and template documents and spreading the Visible flag
 * to windows. They also cover pasting, adding paragraphs, inserting files and filling table cells,
 * and check that sections and tables are indexed from one with out-of-range indexes throwing. Each
 * test disposes the application in a using block.
 */
using System;
using System.Collections.Generic;
using com.sun.star;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;
using Xunit;

namespace Lanrinix.WordConnector.Tests
{
    /// <summary>Jobs O1 and O2 on the office-suite stand-in, and the rules they rest on.</summary>
    public class OfficeSuiteTests
    {
        /// <summary>
        /// The list is read again on each access. The cast throws if DynamicLink.ServiceManager is
        /// not the concrete ServiceManager.
        /// </summary>
        static List<TextDocument> Loaded
        {
            get { return ((ServiceManager)DynamicLink.ServiceManager).Desktop.Components; }
        }

        [Fact]
        public void StartsTheSuiteAndAddsDocuments()
        {
            using (IApplication office = new OO.Application())
            {
                IDocument blank = office.Documents.Add();
                string template = Files.Template("Hello", "| a | b |");
                office.Documents.Add(template);
                Assert.Equal(2, office.Documents.Count);
                // Documents is indexed from one, so index 1 is the first document added.
                Assert.Same(blank, office.Documents[1]);
                // A blank document loads from the writer factory URL and not as a template. A
                // template loads with AsTemplate set and a URL made by PathConverter, so the space
                // in the temp folder name appears as %20.
                Assert.Equal("private:factory/swriter", Loaded[0].URL);
                Assert.False(Loaded[0].AsTemplate);
                Assert.True(Loaded[1].AsTemplate);
                Assert.Equal(DynamicLink.PathConverter(template), Loaded[1].URL);
                Assert.Contains("%20", Loaded[1].URL);
                // The template's two lines come back as stored, each ending in "\n".
                Assert.Equal("Hello\n| a | b |\n", Loaded[1].getString());
            }
        }

        [Fact]
        public void VisibleReachesEveryOpenWindowAndEachNewOne()
        {
            using (IApplication office = new OO.Application())
            {
                office.Documents.Add();
                office.Documents.Add();
                // Two windows exist when Visible is cleared, and a third is added afterward. All
                // three end up hidden, so the flag reaches open windows and is carried to new
                // ones.
                office.Visible = false;
                office.Documents.Add();
                Assert.All(Loaded, d => Assert.False(d.Window.Visible));
                office.Visible = true;
                Assert.All(Loaded, d => Assert.True(d.Window.Visible));
            }
        }

        [Fact]
        public void PastesBreaksInsertsFilesAndFillsCells()
        {
            using (IApplication office = new OO.Application())
            {
                // The consecutive "| a | b |" and "| c | d |" lines form table 1. After "---"
                // comes the one-cell table 2.
                IDocument doc = office.Documents.Add(Files.Template("Intro", "| a | b |", "| c | d |", "---", "| x |"));
                // DispatchHelper.Clipboard is static text that Paste inserts.
                DispatchHelper.Clipboard = "Pasted ";
                doc.Content.Paste();
                doc.Paragraphs.Add();
                doc.InsertFile(Files.Template("Inserted"));
                doc.Tables[1].Range.Columns[2].Cells[2].Range.Text = "D";
                doc.Tables[2].Range.Columns[1].Cells[1].Range.Text = "X";
                // The expected text puts the paste first, then the added paragraph break, then the
                // inserted file's line, all ahead of the original "Intro". Column 2, cell 2 of
                // table 1 was "d", and column 1, cell 1 of table 2 was "x".
                Assert.Equal("Pasted \nInserted\nIntro\n| a | b |\n| c | D |\n---\n| X |\n", Loaded[0].getString());
            }
        }

        [Fact]
        public void SectionsAndTablesCountFromOne()
        {
            using (IApplication office = new OO.Application())
            {
                // The "---" line splits the text into two sections, and "| a |" forms a table of
                // one row and one column.
                IDocument doc = office.Documents.Add(Files.Template("| a |", "---", "Two"));
                Assert.Equal(2, doc.Sections.Count);
                Assert.NotNull(doc.Sections[2]);
                Assert.NotNull(doc.Sections.Last);
                // Section 3 does not exist, so asking for it throws.
                Assert.ThrowsAny<Exception>(() => doc.Sections[3]);
                Assert.Equal(1, doc.Tables.Count);
                Assert.ThrowsAny<Exception>(() => doc.Tables[2]);
                // The only table has one column and one row, so column 2 and a second cell both
                // throw.
                Assert.ThrowsAny<Exception>(() => doc.Tables[1].Range.Columns[2]);
                Assert.ThrowsAny<Exception>(() => doc.Tables[1].Range.Columns[1].Cells[2].Range.Text = "b");
            }
        }
    }
}
