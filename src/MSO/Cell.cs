/*
 * Wraps a late-bound Word table cell and exposes only its Range, reading that property again and
 * wrapping it in a new Range on every get.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    class Cell : AbstractObjectClass, Interfaces.ICell
    {

        public Cell(object cell)
            : base(cell)
        {
        }

        #region ICell Members

        public IRange Range
        {
            get 
            {
                return new Range(DynamicLink.InvokeGetProperty(this.Object, "Range")); 
            }
        }

        #endregion
    }
}
