/*
 * Wraps a Word sections collection. Last reads the collection's Last property, and the indexer
 * passes its index to GetByIndex unchanged. Both wrap the result in a new Section.
 */
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Sections : BaseObjectContainer, ISections
    {
        public Sections(object sections) : base(sections)
        {
        }

        #region ISections Members

        public ISection Last
        {
            get { return new Section(DynamicLink.InvokeGetProperty(this.list, "Last")); }
        }

        public ISection this[int index]
        {
            get { return new Section(this.GetByIndex(index)); }
        }

        #endregion
    }
}
