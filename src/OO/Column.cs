/*
 * One table column, held by its 0-based index and the table object. Each read of Cells builds a
 * new Cells from that index and parent, with null in place of a raw cells object.
 */
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.OO
{
    class Column : MSO.AbstractObjectClass, Lanrinix.WordConnector.Interfaces.IColumn
    {
        private int index;
        private object parent;

        public Column(object Column, int index, object parent)
            : base(Column)
        {
            this.index = index;
            this.parent = parent;
        }

        #region IColumn Members

        public ICells Cells
        {
            get
            {
                return new Cells(null, index, parent);
            }
        }

        #endregion
    }
}
