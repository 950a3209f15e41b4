/*
 * Tests custom document properties, DOCPROPERTY fields, tables, page setup and headers, file and
 * picture insertion, saving and closing, window captions and text boxes. All of it goes through
 * the MSO wrapper, and some results are read from the active document of the running
 * Word.Application. In the template text, "| ... |" lines are table rows, "---" starts a section,
 * "{DOCPROPERTY X}" is a field and "[[ ... ]]" is a text box.
 */
using System.Collections;
using System.IO;
using System.Linq;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.WordConnector.MSO;
using Xunit;

namespace Lanrinix.WordConnector.Tests
{
    /// <summary>Jobs W7 to W13 on the Word stand-in, and the rules they rest on.</summary>
    public class WordDocumentTests
    {
        static Word.Document StandInDocument
        {
            // This is the document last added or activated through Word.
            get { return ((Word.Application)DynamicLink.GetActiveObject("Word.Application")).ActiveDocument; }
        }

        [Fact]
        public void KeepsCustomPropertiesCountingFromOne()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocumentProperties properties = word.Documents.Add().CustomDocumentProperties;
                // The returned property is the stored one: changing its Value shows through
                // properties[1].
                IDocumentProperty client = properties.Add("Client", false, 4, "ACME", null);
                properties.Add("Year", false, 1, 2026, null);
                client.Value = "Other";
                Assert.Equal(2, properties.Count);
                Assert.Equal("Other", properties[1].Value);
                Assert.Equal("Year", properties[2].Name);
                // Type reads back as the CLR type of the value, int for 2026 and string for
                // "ACME", and it can be set again.
                Assert.Equal(typeof(int), properties[2].Type);
                Assert.Equal(typeof(string), properties[1].Type);
                properties[2].Type = typeof(double);
                Assert.Equal(typeof(double), properties[2].Type);
                // Enumeration follows the order in which the properties were added.
                Assert.Equal(new[] { "Client", "Year" },
                    ((IEnumerable)properties).Cast<IDocumentProperty>().Select(p => p.Name));
                // After a delete the indexes shift down, so Year becomes number 1.
                properties[1].Delete();
                Assert.Equal("Year", properties[1].Name);
            }
        }

        [Fact]
        public void UpdateFillsADocPropertyField()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("Client: {DOCPROPERTY Client}."));
                doc.CustomDocumentProperties.Add("Client", false, 4, "ACME", null);
                Assert.Equal(1, doc.Fields.Count);
                // Data holds the field code without braces. Result stays empty until Update fills
                // it from the property.
                Assert.Equal("DOCPROPERTY Client", doc.Fields[1].Data);
                Assert.Equal("", doc.Fields[1].Result.Text);
                doc.Fields.Update();
                Assert.Equal("ACME", doc.Fields[1].Result.Text);
                // After the update, the document text shows the result in place of the field code.
                Assert.Equal("Client: ACME.\r", doc.Range().Text);
            }
        }

        [Fact]
        public void ReadsAndFillsTablesCountingFromOne()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                // The two "|" lines form table 1. "Between" ends it, and "| X |" is table 2.
                IDocument doc = word.Documents.Add(Files.Template("| Name | Qty |", "| Pen | 2 |", "Between", "| X |"));
                Assert.Equal(2, doc.Tables.Count);
                // Each cell ends with "\a" and each row with "\r".
                Assert.Equal("X\a\r", doc.Tables[2].Range.Text);
                IRange table = doc.Tables[1].Range;
                // Cells counts across rows: Name, Qty, Pen.
                Assert.Equal("Pen", table.Cells[3].Range.Text);
                table.Columns[2].Cells[2].Range.Text = "5";
                table.Rows.Add();
                table.Rows.Alignment = 1;
                // The "2" becomes "5", and the added row has two empty cells.
                Assert.Equal("Name\aQty\a\rPen\a5\a\r\a\a\r", doc.Tables[1].Range.Text);
                // The alignment set through the wrapper reaches the rows of the underlying table.
                Assert.Equal(1, ((Word.Block)StandInDocument.Tables.Item(1)).Range.Rows.Alignment);
            }
        }

        [Fact]
        public void SetsUpPagesSectionsAndHeaders()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("One", "---", "Two"));
                IPageSetup page = doc.PageSetup;
                page.TopMargin = 50;
                page.Orientation = 1;
                page.FirstPageTray = 2;
                page.TwoPagesOnOne = true;
                page.LineNumbering.Active = true;
                Assert.Equal(2, doc.Sections.Count);
                // The settings made on the document reach section 1. Setting Orientation to 1
                // makes the page wider than it is tall.
                IPageSetup first = doc.Sections[1].PageSetup;
                Assert.Equal(50f, first.TopMargin);
                Assert.True(first.PageWidth > first.PageHeight);
                Assert.Equal(2, first.FirstPageTray);
                Assert.True(first.TwoPagesOnOne);
                Assert.Equal(true, first.LineNumbering.Active);
                // The last section keeps the 72-point top margin.
                Assert.Equal(72f, doc.Sections.Last.PageSetup.TopMargin);
                doc.Sections.Last.Headers[1].Range.Text = "Head";
                Assert.Equal("Head\r", doc.Sections[2].Headers[1].Range.Text);
                // Each section has its own header, so the first section's header stays empty.
                Assert.Equal("\r", doc.Sections[1].Headers[1].Range.Text);
            }
        }

        [Fact]
        public void InsertsFilesAndPictures()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("Body"));
                // The file "Intro\n\n" goes in at the start, minus its closing mark. The returned
                // range covers "Intro\r".
                Assert.Equal("Intro\r", doc.AddInDocument(Files.Template("Intro", "")).Text);
                // The text is added before the document's final mark, so "Body\r" is followed by
                // "End\r".
                doc.AddInDocumentEnd(Files.Template("", "End"));
                doc.Range(0, 0).InsertFile(Files.Template("Top", ""));
                Assert.Equal("Top\rIntro\rBody\rEnd\r", doc.Range().Text);
                Assert.Equal(3, System.Convert.ToInt32(StandInDocument.ActiveWindow.Type));
                string picture = Files.PathOf("picture.png");
                File.WriteAllBytes(picture, new byte[] { 137, 80, 78, 71 });
                // Offset 4 is where "Intro" starts, and the shape records that position and the
                // file path.
                doc.Range(4, 4).InlineShapes.AddPicture(picture, false, true);
                var added = (Word.InlineShape)StandInDocument.InlineShapes.Item(1);
                Assert.Equal(picture, added.FileName);
                Assert.Equal(4, added.Position);
            }
        }

        [Fact]
        public void SavesAndClosesWithOrWithoutChanges()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                string text = "Title\n| a | b |\n---\n{DOCPROPERTY X}\n[[ Box ]]\nEnd\n";
                // The template is written from the same lines, so saving must reproduce every
                // marker exactly.
                string template = Files.Template(text.TrimEnd('\n').Split('\n'));
                IDocument kept = word.Documents.Add(template);
                string saved = Files.PathOf("kept.txt");
                kept.SaveAs(saved);
                Assert.Equal(text, File.ReadAllText(saved));
                // Reopening the saved file gives the same range text.
                Assert.Equal(kept.Range().Text, word.Documents.Add(saved).Range().Text);
                kept.Range(0, 0).InsertAfter("New ");
                // Close(true) saves to the path given to SaveAs.
                kept.Close(true);
                Assert.StartsWith("New Title\n", File.ReadAllText(saved));

                IDocument dropped = word.Documents.Add(template);
                string other = Files.PathOf("dropped.txt");
                dropped.Save(other);
                dropped.Range(0, 0).InsertAfter("Lost ");
                // Marking the document saved reaches the running document and does not write any
                // file.
                dropped.Saved = true;
                Assert.True(StandInDocument.Saved);
                // Close(false) drops the edit, so the file keeps the text written by Save.
                dropped.Close(false);
                Assert.Equal(text, File.ReadAllText(other));
                // Only the document reopened from the saved file is still open, and closing it
                // leaves none.
                word.ActiveDocument.Close();
                Assert.Equal(0, word.Documents.Count);
            }
        }

        [Fact]
        public void ReadsTheWindowCaptionAndTextBoxes()
        {
            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(Files.Template("[[ Boxed text ]]", "Body"));
                // The caption starts as the document's name.
                Assert.Equal("Document1", doc.ActiveWindow.Caption);
                doc.ActiveWindow.Caption = "Report";
                Assert.Equal("Report", doc.ActiveWindow.Caption);
                ITextRange box = doc.Shapes[1].TextFrame.TextRange;
                Assert.Equal("Boxed text", box.Text);
                box.Text = "Changed";
                // A new lookup through Shapes sees the change, so the write reached the stored
                // shape.
                Assert.Equal("Changed", doc.Shapes[1].TextFrame.TextRange.Text);
            }
        }
    }
}
