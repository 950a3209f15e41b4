/*
 * Wraps an OpenOffice columns container and keeps the table it came from. The indexer is 1-based:
 * it passes index - 1 both to getByIndex and to Column, so column 1 becomes item 0.
 */
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.OO
{
    class Columns : Lanrinix.WordConnector.OO.BaseObjectContainer, IColumns
    {
        private object parent;

        public Columns(object Columns, object parent)
            : base(Columns)
        {
            this.parent = parent;
        }

        #region IColumns Members

        public IColumn this[int index]
        {
            get
            {
                return new Column(this.GetByIndex(index - 1), index - 1, this.parent);
            }
        }

        #endregion
    }
}
