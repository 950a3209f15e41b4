using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class Words: BaseObjectContainer, IWords
    {
        public Words(object words) : base(words) { }

        #region IWords Members

        /// <summary>
        /// The range is built with this collection passed as its second argument.
        /// </summary>
        public IRange this[int index]
        {
            get
            {
                return new Range(GetByIndex(index), (object)this);
            }
        }

        #endregion
    }
}
