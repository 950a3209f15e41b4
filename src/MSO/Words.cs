/*
 * Exposes a word collection by index, returning each word as a Range built from
 * BaseObjectContainer.GetByIndex, so a word is handled as a range.
 */
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class Words: BaseObjectContainer, IWords
    {
        public Words(object words) : base(words) { }

        #region IWords Members

        public IRange this[int index]
        {
            get
            {
                return new Range(GetByIndex(index));
            }
        }

        #endregion
    }
}
