/*
 * Adapts a UNO table cell to ICell, holding the object through the MSO base class.
 */
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.OO
{
    class Cell : MSO.AbstractObjectClass, ICell
    {

        public Cell(object cell) : base(cell)
        {
        }

        #region ICell Members

        public IRange Range
        {
            // The cell object itself becomes the OO.Range; no separate range property is read from
            // it.
            get { return new OO.Range(Object); }
        }
        #endregion
    }
}
