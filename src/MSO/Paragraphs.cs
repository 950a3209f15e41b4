/*
 * Wraps a paragraph collection. Add calls the collection's Add method with no arguments and wraps
 * the returned paragraph in a new Paragraph.
 */
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class Paragraphs: BaseObjectContainer, IParagraphs
    {
        public Paragraphs(object paragraphs) :  base(paragraphs) {}

        #region IParagraphs Members

        public IParagraph Add()
        {
            return new Paragraph(DynamicLink.InvokeMethod(list, "Add"));
        }
        #endregion
    }
}
