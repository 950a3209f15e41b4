/*
 * Serves table cells by position: the indexer asks the parent for getCellByPosition with the
 * stored column and a zero-based row.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

// ReSharper disable CheckNamespace
namespace Lanrinix.WordConnector.OO
{
    internal class Cells : BaseObjectContainer, ICells
    {
        private Object parent;
        private int colIndex;

        public Cells(object cells, Int32 colIndex, Object parent)
            : base(cells)
        {
            this.parent = parent;
            this.colIndex = colIndex;
        }

        public ICell this[int index]
        {
            // The index counts from 1, so cells[1] in column 2 calls getCellByPosition(2, 0).
            get { return new Cell(DynamicLink.InvokeMethod(parent, "getCellByPosition", colIndex, index - 1)); }
        }
    }
}
