/*
 * Wraps an OpenOffice table. On each read, Range wraps the table object itself in a new Range.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.OO
{
    class Table : MSO.AbstractObjectClass, Interfaces.ITable
    {
        public Table(object table)
            : base(table)
        {

        }
        #region ITable Members

        public IRange Range
        {
            get
            {
                return new Range(this.Object);
            }
        }

        #endregion
    }
}
