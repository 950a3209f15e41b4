/*
 * Presents a section list with 1-based indexing over a zero-based container and wraps each result
 * in a Section.
 */
using Lanrinix.WordConnector.Interfaces;

// ReSharper disable CheckNamespace
namespace Lanrinix.WordConnector.OO
{
    internal class Sections : BaseObjectContainer, ISections
    {
        public Sections(object sections)
            : base(sections)
        {
        }

        public ISection Last
        {
            // With Count 3, Last reads index 2, which is the same section as this[3].
            get { return new Section(GetByIndex(Count - 1)); }
        }

        public ISection this[int index]
        {
            get { return new Section(GetByIndex(index - 1)); }
        }
    }
}
