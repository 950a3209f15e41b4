using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Wraps Word's Cells collection; the index counts from 1 and reaches Word unchanged.
    /// </summary>
    internal class Cells : BaseObjectContainer, ICells
    {
        public Cells(object cells) : base(cells) { }

        #region ICells Members

        public ICell this[int index]
        {
            get { return new Cell(GetByIndex(index)); }
        }

        #endregion
    }
}
