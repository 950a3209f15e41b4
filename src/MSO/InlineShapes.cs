/*
 * Wraps a Word inline shape collection. AddPicture passes the file name and both flags to the
 * collection's AddPicture in that order and wraps the new shape, with no second attempt if the
 * call fails.
 */
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class InlineShapes : BaseObjectContainer, IInlineShapes
    {
        public InlineShapes(object InlineShapes)
            : base(InlineShapes)
        {
        }

        #region IInlineShapes Members

        public IInlineShape AddPicture(string FileName, bool LinkToFile, bool SaveWithDocument)
        {
            return new InlineShape(DynamicLink.InvokeMethod(this.list, "AddPicture", FileName, LinkToFile, SaveWithDocument));
        }

        #endregion
    }
}
