/*
 * Fills two templates, one through Word and one through the office suite, and prints each result.
 * Each template is first written to a temporary folder. The Word part adds a bookmark, a custom
 * property and a table cell value, updates the fields and saves the document. The office part
 * fills a table cell and reads the document back through the suite's service manager.
 */
using System;
using System.IO;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.WordConnector.MSO;

namespace Lanrinix.WordConnector.Example
{
    /// <summary>
    /// Fills a document made from a template through the library, in Word and in the office suite,
    /// and prints the result.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            string folder = Path.Combine(Path.GetTempPath(), "WordConnector Example");
            Directory.CreateDirectory(folder);
            string template = Path.Combine(folder, "invoice template.txt");
            File.WriteAllText(template, "Invoice for \nClient: {DOCPROPERTY Client}\n| Item | Qty |\n| Pen | |\n");

            using (IApplication word = new Lanrinix_WordConnector_MSO_Application())
            {
                IDocument doc = word.Documents.Add(template);
                // Position 12 falls just after "Invoice for " (twelve characters) and before the
                // first paragraph mark, so the bookmark is empty and the name goes there.
                doc.Bookmarks.Add("Recipient", doc.Range(12, 12));
                doc.Bookmarks["Recipient"].Range.InsertAfter("ACME Ltd");
                // The property must exist before Fields.Update runs, or the DOCPROPERTY field gets
                // an error text; 4 is Office's text property type.
                doc.CustomDocumentProperties.Add("Client", false, 4, "ACME Ltd", null);
                doc.Fields.Update();
                // Every index counts from 1: the first table, its Qty column, and the second row,
                // which is the Pen row below the header.
                doc.Tables[1].Range.Columns[2].Cells[2].Range.Text = "3";
                string saved = Path.Combine(folder, "invoice.txt");
                doc.SaveAs(saved);
                Console.WriteLine("Word: " + saved);
                Console.Write(File.ReadAllText(saved));
            }

            string orderTemplate = Path.Combine(folder, "order template.txt");
            File.WriteAllText(orderTemplate, "Order\n| Item | Qty |\n| Ink | |\n");
            using (IApplication office = new OO.Application())
            {
                office.Documents.Add(orderTemplate).Tables[1].Range.Columns[2].Cells[2].Range.Text = "7";
                // The cast reaches the suite's own objects through the service manager that the OO
                // application sets.
                var suite = (com.sun.star.ServiceManager)DynamicLink.ServiceManager;
                Console.WriteLine("Office suite: " + suite.Desktop.Components[0].URL);
                Console.Write(suite.Desktop.Components[0].getString());
            }
        }
    }
}
