/*
 * Exposes a column collection by index, delegating the lookup to BaseObjectContainer.GetByIndex
 * and wrapping each result in a new Column.
 */
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class Columns: BaseObjectContainer, IColumns
    {
        public Columns(object Columns) : base(Columns) { }

        #region IColumns Members

        /// <summary>
        /// The index goes to GetByIndex unchanged, so its base follows that method.
        /// </summary>
        public IColumn this[int index]
        {
            get
            {
                return new Column(GetByIndex(index));
            }
        }

        #endregion
    }
}
